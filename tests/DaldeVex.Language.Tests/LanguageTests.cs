using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace DaldeVex.Language.Tests
{
    public class LanguageTests
    {
        // Each class reads its own embedded neutral resources.
        [Fact]
        public void PropertiesReturnTheirResourceText()
        {
            Assert.Equal("Security PIN", Strings.SecurityPassword);
            Assert.Equal("at the lock", EventStrings.PerformedAtLock);
            Assert.Equal("Gateway", ImportStrings.DaldeVex_523_Gateway);
        }

        // Every generated property finds its key; only EventLog_Undefined is meant to stay null.
        [Theory]
        [InlineData(typeof(Strings), "EventLog_Undefined")]
        [InlineData(typeof(EventStrings), null)]
        [InlineData(typeof(ImportStrings), null)]
        public void EveryPropertyFindsItsKey(Type type, string expectedNull)
        {
            var nulls = type.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string) && p.GetValue(null) == null)
                .Select(p => p.Name).ToArray();
            Assert.Equal(expectedNull == null ? new string[0] : new[] { expectedNull }, nulls);
        }

        // Format strings take exactly the number of arguments their callers pass.
        [Theory]
        [InlineData(typeof(Strings), "DiscoveredLocks_NetworkLockDisplayText", 4)]
        [InlineData(typeof(Strings), "EventLog_UndefinedMessage", 3)]
        [InlineData(typeof(Strings), "LogProcessMsgWithError", 2)]
        [InlineData(typeof(Strings), "ExecutingCommandFormat", 1)]
        [InlineData(typeof(Strings), "SendingPacket", 2)]
        [InlineData(typeof(EventStrings), "LogEvent_0x6", 2)]
        [InlineData(typeof(EventStrings), "RadioEvent_0x1A", 1)]
        public void FormatStringTakesTheCallersArguments(Type type, string key, int count)
        {
            string format = (string)type.GetProperty(key).GetValue(null);
            object[] args = Enumerable.Range(0, count).Select(i => (object)("arg" + i)).ToArray();
            string text = string.Format(format, args);
            Assert.All(args, a => Assert.Contains((string)a, text));
        }

        // Card drivers pad with Char_Space -> Char_Zero; the log parser takes an unknown event
        // code as undefined because both lookups are null.
        [Fact]
        public void CodeConstraintsHold()
        {
            Assert.Equal("01203", " 12 3".Replace(Strings.Char_Space, Strings.Char_Zero));
            Assert.True(EventStrings.ResourceManager.GetString("LogEvent_0xFF") == Strings.EventLog_Undefined);
            Assert.False(EventStrings.ResourceManager.GetString("LogEvent_0x11") == Strings.EventLog_Undefined);
            // GlobalUser formats the phone number as one Int64.
            Assert.Equal("(555) 123-4567", string.Format(CultureInfo.InvariantCulture, Strings.PhoneFormat, 5551234567L));
        }

        // LanguageManager's static constructor touches FrameworkElement, so this runs only
        // where PresentationFramework exists (not under Mono).
        [WpfFact]
        public void SetCultureSwitchesThreadCulturesAndLookupsFollow()
        {
            var thread = Thread.CurrentThread;
            CultureInfo culture = thread.CurrentCulture, uiCulture = thread.CurrentUICulture;
            try
            {
                LanguageManager.languageManager.setCulture("fr-FR");
                LanguageManager.languageManager.setCulture(null);
                Assert.Equal("fr-FR", thread.CurrentCulture.Name);
                Assert.Equal("fr-FR", thread.CurrentUICulture.Name);
                Assert.Equal("1,5", 1.5.ToString());
                // No French resources ship, so the lookup falls back to the neutral text.
                Assert.Equal("Security PIN", Strings.SecurityPassword);
            }
            finally
            {
                thread.CurrentCulture = culture;
                thread.CurrentUICulture = uiCulture;
            }
        }

        sealed class WpfFactAttribute : FactAttribute
        {
            public WpfFactAttribute()
            {
                if (Type.GetType("System.Windows.FrameworkElement, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
                    Skip = "PresentationFramework is not available (Mono)";
            }
        }
    }
}
