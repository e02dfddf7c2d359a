/*
 * Switches the current thread's formatting and UI culture and can rebuild the first open window so
 * it shows the new language. One lazily created shared instance exposes setCulture. The static
 * constructor sets the default Language of every element to the culture current when the type is
 * first used. When reload is requested, the first window's type is created again, shown, and every
 * other window is closed.
 */
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

namespace DaldeVex.Language
{
    /// <summary>
    /// Language manager class
    /// </summary>
    public class LanguageManager
    {
        /// <summary>
        /// Language manager instantiate class
        /// </summary>
        private static LanguageManager _languageManager;

        /// <summary>
        /// The getter creates the instance on first use. Assigning null makes the next get create a
        /// new one.
        /// </summary>
        public static LanguageManager languageManager
        {
            get
            {
                if (_languageManager == null)
                {
                    _languageManager = new LanguageManager();
                }

                return _languageManager;
            }

            set
            {
                _languageManager = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        static LanguageManager()
        {
            // Apply the current thread's culture to all new windows.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private LanguageManager()
        {

        }

        /// <summary>
        /// Set cultural info with given culture
        /// </summary>
        /// <param name="culture"></param>
        /// <param name="reload"></param>
        public void setCulture(string culture, bool reload = false)
        {
            if (culture == null)
            {
                return;
            }

            // A culture that matches the current UI culture, for example "en-US" while en-US is
            // active, returns at once, so no reload happens either.
            if (culture == Thread.CurrentThread.CurrentUICulture.IetfLanguageTag)
            {
                return;
            }

            // An empty string leaves the culture unchanged but still allows a reload.
            if (!string.IsNullOrEmpty(culture))
            {
                // An unknown tag makes the CultureInfo constructor throw.
                CultureInfo cultureInfo = new CultureInfo(culture);

                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
            }

            if (reload)
            {
                Window curWindow = Application.Current.Windows[0];
                // This needs at least one open window and a public parameterless constructor on
                // its type.
                Window reWindow = curWindow.GetType().Assembly.CreateInstance(curWindow.GetType().FullName) as Window;
                // The Language is set here because the element default was fixed when the type was
                // first used.
                reWindow.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.IetfLanguageTag);
                reWindow.Show();

                foreach (Window window in Application.Current.Windows)
                {
                    if (reWindow != window)
                        window.Close();
                }
            }
        }
    }
}
