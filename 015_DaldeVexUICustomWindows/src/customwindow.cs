/*
 * Gives a WPF window a custom-drawn frame through a WindowChrome instance and acts on messages
 * pushed from a view model. The constructor creates the chrome and attaches it, binds the
 * toViewMessage dependency property to the data context, and maps the standard caption commands to
 * SystemCommands calls. Several dependency properties forward their new values into that same
 * chrome object from their change callbacks. When the bound message changes to a non-null value,
 * the window shows the folder, file or message dialog that matches the message type and writes the
 * user's answer back onto the message object.
 */
using DaldeVex.Dialogs;
using System.Windows.Shell;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using SystemCommands = System.Windows.SystemCommands;

namespace DaldeVex.UI.CustomWindows
{
    public class CustomWindow : Window
    {
        /// <summary>
        /// Chrome attached to this window in the constructor; the glass, corner and resize-border
        /// callbacks write into whichever instance this holds.
        /// </summary>
        public WindowChrome windowChrome { get; protected set; }
        static CustomWindow()
        {
            // Makes WPF look up the default style keyed by CustomWindow, so the template for this
            // type is used instead of the plain Window one.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomWindow), new FrameworkPropertyMetadata(typeof(CustomWindow)));
        }

        public CustomWindow()
        {
            windowChrome = new WindowChrome();
            // The top 30 units of the client area act as the caption, so dragging there moves the
            // window.
            windowChrome.CaptionHeight = 30;
            // A thickness of -1 extends the glass frame over the whole window, matching the
            // default of glassFrameThickness so the two agree before any value is set.
            windowChrome.GlassFrameThickness = new Thickness(-1);
            WindowChrome.SetWindowChrome(this, windowChrome);

            BorderThickness = new Thickness(3);

            // The path has no source, so it resolves against the DataContext; TwoWay lets a
            // view-model property push messages in and see the same instance back.
            SetBinding(toViewMessageProperty, new Binding("toViewMessage") { Mode = BindingMode.TwoWay });

            // Each handler acts on the window passed as the command parameter, so the template's
            // caption buttons must supply that window as their CommandParameter.
            CommandBinding closeBinding = new CommandBinding(SystemCommands.CloseWindowCommand, closeWindow);
            CommandBindings.Add(closeBinding);
            closeBinding = new CommandBinding(SystemCommands.MaximizeWindowCommand, maximizeWindow);
            CommandBindings.Add(closeBinding);
            closeBinding = new CommandBinding(SystemCommands.RestoreWindowCommand, restoreWindow);
            CommandBindings.Add(closeBinding);
            closeBinding = new CommandBinding(SystemCommands.MinimizeWindowCommand, minimizeWindow);
            CommandBindings.Add(closeBinding);
        }

        public override void OnApplyTemplate()
        {
            // Only the close button shows when resizing is off, so the right margin reserves one
            // button width, otherwise three. With a button width of 36 this gives 56 or 116.
            if (ResizeMode == ResizeMode.NoResize)
                marginURL = new Thickness(0, 1, SystemParameters.WindowCaptionButtonWidth + 20, 0);
            else
                marginURL = new Thickness(0, 1, SystemParameters.WindowCaptionButtonWidth * 3 + 8, 0);

            base.OnApplyTemplate();
        }

        private void closeWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.CloseWindow((Window)e.Parameter);
        }
        private void restoreWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.RestoreWindow((Window)e.Parameter);
        }
        private void maximizeWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MaximizeWindow((Window)e.Parameter);
        }
        private void minimizeWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MinimizeWindow((Window)e.Parameter);
        }


        public static readonly DependencyProperty glassFrameThicknessProperty =
            DependencyProperty.Register("glassFrameThickness", typeof(Thickness), typeof(CustomWindow),
                                        new PropertyMetadata(new Thickness(-1), new PropertyChangedCallback(glassFrameThicknessyChanged)));
        public Thickness glassFrameThickness
        {
            get { return (Thickness)GetValue(glassFrameThicknessProperty); }
            set { SetValue(glassFrameThicknessProperty, value); }
        }
        /// <summary>
        /// Runs only when the value actually changes, so the initial -1 comes from the
        /// constructor's chrome setup rather than from here.
        /// </summary>
        private static void glassFrameThicknessyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((CustomWindow)sender).windowChrome.GlassFrameThickness = (Thickness)e.NewValue;
        }

        /// <summary>
        /// No default is given, so the chrome keeps its own corner radius until this is set to a
        /// different value.
        /// </summary>
        public static readonly DependencyProperty cornerRadiusProperty =
            DependencyProperty.Register("cornerRadius", typeof(CornerRadius), typeof(CustomWindow), new PropertyMetadata(cornerRadiusChanged));
        public CornerRadius cornerRadius
        {
            get { return (CornerRadius)GetValue(cornerRadiusProperty); }
            set { SetValue(cornerRadiusProperty, value); }
        }
        private static void cornerRadiusChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((CustomWindow)sender).windowChrome.CornerRadius = (CornerRadius)e.NewValue;
        }

        /// <summary>
        /// As with cornerRadius, the chrome's own resize border stays in effect until this property
        /// is changed.
        /// </summary>
        public static readonly DependencyProperty resizeBorderThicknessProperty =
            DependencyProperty.Register("resizeBorderThickness", typeof(Thickness), typeof(CustomWindow), new PropertyMetadata(resizeBorderThicknessChanged));
        public Thickness resizeBorderThickness
        {
            get { return (Thickness)GetValue(resizeBorderThicknessProperty); }
            set { SetValue(resizeBorderThicknessProperty, value); }
        }
        private static void resizeBorderThicknessChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((CustomWindow)sender).windowChrome.ResizeBorderThickness = (Thickness)e.NewValue;
        }


        public static readonly DependencyProperty headerProperty =
            DependencyProperty.Register("header", typeof(object), typeof(CustomWindow));
        public object header
        {
            get { return GetValue(headerProperty); }
            set { SetValue(headerProperty, value); }
        }


        public static readonly DependencyProperty footerProperty =
          DependencyProperty.Register("footer", typeof(object), typeof(CustomWindow));
        public object footer
        {
            get { return GetValue(footerProperty); }
            set { SetValue(footerProperty, value); }
        }


        public static readonly DependencyProperty versionProperty =
           DependencyProperty.Register("version", typeof(string), typeof(CustomWindow));
        public string version
        {
            get { return (string)GetValue(versionProperty); }
            set { SetValue(versionProperty, value); }
        }

        /// <summary>
        /// Right margin computed in OnApplyTemplate from the visible caption buttons, for the
        /// template to keep content clear of them.
        /// </summary>
        public static readonly DependencyProperty marginURLProperty =
            DependencyProperty.Register("marginURL", typeof(Thickness), typeof(CustomWindow));
        public Thickness marginURL
        {
            get { return (Thickness)GetValue(marginURLProperty); }
            set { SetValue(marginURLProperty, value); }
        }

        public static readonly DependencyProperty toViewMessageProperty =
            DependencyProperty.Register("toViewMessage", typeof(MessageBase), typeof(CustomWindow), new PropertyMetadata(onToViewMessageChanged));
        public MessageBase toViewMessage
        {
            get => (MessageBase)GetValue(toViewMessageProperty);
            set => SetValue(toViewMessageProperty, value);
        }

        /// <summary>
        /// Results go back through the message object itself, so the view model reads them after
        /// assigning the message. Derived windows can override this to handle further types.
        /// </summary>
        protected virtual void onMessageFromViewModel(MessageBase message)
        {
            if (message is OpenFolder)
            {
                var dialog = new System.Windows.Forms.FolderBrowserDialog();
                // The path is written only on OK; on cancel folderLocation keeps whatever value it
                // had.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    (message as OpenFolder).folderLocation = dialog.SelectedPath;
            }
            else if (message is OpenFile openFile)
            {
                var dialog = new Microsoft.Win32.OpenFileDialog();
                dialog.CheckPathExists = true;
                dialog.Multiselect = openFile.multiselect;
                dialog.InitialDirectory = openFile.initialDirectory;
                dialog.Filter = openFile.filter;
                dialog.FilterIndex = openFile.filterIndex;
                bool? result = dialog.ShowDialog();
                // ShowDialog returns null or false on cancel, in which case fileNames is left
                // untouched.
                if (result.HasValue && result.Value)
                    openFile.fileNames = dialog.FileNames;
            }
            else if (message is SaveFile saveFile)
            {
                var dialog = new Microsoft.Win32.SaveFileDialog();
                dialog.CheckPathExists = true;
                dialog.AddExtension = true;
                // DefaultExt together with AddExtension appends the extension when the user types
                // a name without one.
                dialog.FileName = saveFile.defaultFileName;
                dialog.DefaultExt = saveFile.extention;
                dialog.InitialDirectory = saveFile.initialDirectory;
                dialog.Filter = saveFile.filter;
                dialog.FilterIndex = saveFile.filterIndex;
                bool? result = dialog.ShowDialog();
                // The selected name is stored in the array FileNames, matching the OpenFile
                // branch.
                if (result.HasValue && result.Value)
                    saveFile.fileNames = dialog.FileNames;
            }
            else
                message.messageResult = System.Windows.MessageBox.Show(this, message.message, message.messageTitle, message.messageButton, message.messageImage);
        }
        /// <summary>
        /// Static callback required by the property metadata; it forwards the old and new values to
        /// the instance method.
        /// </summary>
        protected static void onToViewMessageChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((CustomWindow)sender).onToViewMessageChanged((MessageBase)e.OldValue, (MessageBase)e.NewValue);
        }
        private void onToViewMessageChanged(MessageBase oOld, MessageBase oNew)
        {
            // Skips null so that clearing the property does not show a message box for an empty
            // message.
            if (oNew != null)
                onMessageFromViewModel(oNew);
        }
    }
}
