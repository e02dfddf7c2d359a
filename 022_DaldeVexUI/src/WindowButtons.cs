/*
 * Defines a WPF control that has no logic of its own and holds, as dependency properties, four
 * command and parameter pairs (close, maximize, restore, minimize), four visibilities and an
 * active flag, so that a template can bind its buttons to them. The static constructor registers
 * every property and points the default style lookup at this type. Each CLR property is a thin
 * wrapper over GetValue or SetValue on the matching field. The only behaviour outside the template
 * is a default border set per instance.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DaldeVex.UI
{
    public class WindowButtons : Control
    {
        #region Events
        /// <summary>
        /// Each command field pairs with a parameter field of type object. A binding passes both to
        /// the button in the template, and a command that is not set stays null.
        /// </summary>
        public static readonly DependencyProperty closeCommandProperty;
        public static readonly DependencyProperty closeCommandParameterProperty;

        public static readonly DependencyProperty maximizeCommandProperty;
        public static readonly DependencyProperty maximizeCommandParameterProperty;

        public static readonly DependencyProperty restoreCommandProperty;
        public static readonly DependencyProperty restoreCommandParameterProperty;

        public static readonly DependencyProperty minimizeCommandProperty;
        public static readonly DependencyProperty minimizeCommandParameterProperty;
        #endregion Events

        #region Properties
        /// <summary>
        /// All visibility properties are of type Visibility. WPF rejects values of any other type,
        /// so the getters' unboxing casts cannot fail.
        /// </summary>
        public static readonly DependencyProperty closeVisibilityProperty;
        public static readonly DependencyProperty minimizeVisibilityProperty;
        public static readonly DependencyProperty maximizeVisibilityProperty;
        public static readonly DependencyProperty restoreVisibilityProperty;
        public static readonly DependencyProperty isActiveProperty;
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Runs once before the type is first used, so every readonly field is assigned before any
        /// wrapper reads it. The registered name strings must match the wrapper property names,
        /// because XAML bindings resolve by that name and go to GetValue directly, skipping the
        /// wrappers.
        /// </summary>
        static WindowButtons()
        {
            closeCommandProperty = DependencyProperty.Register("closeCommand", typeof(ICommand), typeof(WindowButtons));
            closeCommandParameterProperty = DependencyProperty.Register("closeCommandParameter", typeof(object), typeof(WindowButtons));

            maximizeCommandProperty = DependencyProperty.Register("maximizeCommand", typeof(ICommand), typeof(WindowButtons));
            maximizeCommandParameterProperty = DependencyProperty.Register("maximizeCommandParameter", typeof(object), typeof(WindowButtons));

            restoreCommandProperty = DependencyProperty.Register("restoreCommand", typeof(ICommand), typeof(WindowButtons));
            restoreCommandParameterProperty = DependencyProperty.Register("restoreCommandParameter", typeof(object), typeof(WindowButtons));

            minimizeCommandProperty = DependencyProperty.Register("minimizeCommand", typeof(ICommand), typeof(WindowButtons));
            minimizeCommandParameterProperty = DependencyProperty.Register("minimizeCommandParameter", typeof(object), typeof(WindowButtons));

            // With no metadata, these two take the default Visibility value, Visible, so close and
            // minimize show unless they are turned off.
            closeVisibilityProperty = DependencyProperty.Register("closeVisibility", typeof(Visibility), typeof(WindowButtons));
            minimizeVisibilityProperty = DependencyProperty.Register("minimizeVisibility", typeof(Visibility), typeof(WindowButtons));
            // Maximize and restore both start Collapsed, so neither shows until a caller sets one
            // of them to Visible.
            maximizeVisibilityProperty = DependencyProperty.Register("maximizeVisibility", typeof(Visibility), typeof(WindowButtons), new PropertyMetadata(Visibility.Collapsed));
            restoreVisibilityProperty = DependencyProperty.Register("restoreVisibility", typeof(Visibility), typeof(WindowButtons), new PropertyMetadata(Visibility.Collapsed));
            // With no metadata, the flag defaults to false.
            isActiveProperty = DependencyProperty.Register("isActive", typeof(bool), typeof(WindowButtons));

            // Makes WPF look up the default style and template by the WindowButtons type key
            // rather than the Control key. Without this the control has no visual tree.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WindowButtons), new FrameworkPropertyMetadata(typeof(WindowButtons)));
        }

        public WindowButtons()
        {
            // Gives a border of 1 on the left, 0 on top, 1 on the right and 1 on the bottom. As a
            // local value, it outranks any BorderThickness setter in a style.
            BorderThickness = new Thickness(1, 0, 1, 1);
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// The getter casts to ICommand. Registration as typeof(ICommand) ensures the stored value
        /// is null or an ICommand.
        /// </summary>
        public ICommand closeCommand
        {
            get => (ICommand)GetValue(closeCommandProperty);
            set => SetValue(closeCommandProperty, value);
        }

        /// <summary>
        /// Typed as object, so any value, including null, is accepted and passed through unchanged.
        /// </summary>
        public object closeCommandParameter
        {
            get => GetValue(closeCommandParameterProperty);
            set => SetValue(closeCommandParameterProperty, value);
        }

        public ICommand maximizeCommand
        {
            get => (ICommand)GetValue(maximizeCommandProperty);
            set => SetValue(maximizeCommandProperty, value);
        }

        public object maximizeCommandParameter
        {
            get => GetValue(maximizeCommandParameterProperty);
            set => SetValue(maximizeCommandParameterProperty, value);
        }

        public ICommand restoreCommand
        {
            get => (ICommand)GetValue(restoreCommandProperty);
            set => SetValue(restoreCommandProperty, value);
        }

        public object restoreCommandParameter
        {
            get => GetValue(restoreCommandParameterProperty);
            set => SetValue(restoreCommandParameterProperty, value);
        }

        public ICommand minimizeCommand
        {
            get => (ICommand)GetValue(minimizeCommandProperty);
            set => SetValue(minimizeCommandProperty, value);
        }

        public object minimizeCommandParameter
        {
            get => GetValue(minimizeCommandParameterProperty);
            set => SetValue(minimizeCommandParameterProperty, value);
        }
        public Visibility closeVisibility
        {
            get => (Visibility)GetValue(closeVisibilityProperty);
            set => SetValue(closeVisibilityProperty, value);
        }

        public Visibility minimizeVisibility
        {
            get => (Visibility)GetValue(minimizeVisibilityProperty);
            set => SetValue(minimizeVisibilityProperty, value);
        }

        public Visibility maximizeVisibility
        {
            get => (Visibility)GetValue(maximizeVisibilityProperty);
            set => SetValue(maximizeVisibilityProperty, value);
        }

        public Visibility restoreVisibility
        {
            get => (Visibility)GetValue(restoreVisibilityProperty);
            set => SetValue(restoreVisibilityProperty, value);
        }

        /// <summary>
        /// The getter unboxes to bool. Registration as typeof(bool) keeps the stored value a bool
        /// with a default of false, so the cast cannot fail.
        /// </summary>
        public bool isActive
        {
            get => (bool)GetValue(isActiveProperty);
            set => SetValue(isActiveProperty, value);
        }
        #endregion Properties
    }
}
