/*
 * Hosts a movable, resizable child window inside a parent panel. The window is positioned through
 * a TranslateTransform on its RenderTransform rather than through layout. Template thumbs drive
 * moving and resizing. A double click on the chrome thumb, or the maximize and restore system
 * commands, switch between filling the parent and the saved free size. All loaded instances share
 * a static windows collection, a z-index counter and two static events: one makes the other
 * windows drop focus when one takes it, the other enables or disables the other windows so a modal
 * window blocks the rest. Instances join the collection on Loaded, and each removal on Unloaded
 * makes the topmost remaining window active.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace DaldeVex.UI
{
    /// <summary>
    /// The template supplies a chrome thumb for dragging the window and eight edge and corner
    /// thumbs for resizing; any part not found is stored as null.
    /// </summary>
    [TemplatePart(Name = PART_Chrome, Type = typeof(Thumb))]
    [TemplatePart(Name = PART_ResizeBottomRight, Type = typeof(Thumb))]
    [TemplatePart(Name = PART_ResizeTopLeft, Type = typeof(Thumb))]
    [TemplatePart(Name = PART_ResizeBottomLeft, Type = typeof(Thumb))]
    [TemplatePart(Name = PART_ResizeTopRight, Type = typeof(Thumb))]
    [TemplatePart(Name = PART_ResizeBottom, Type = typeof(Thumb))]
    [TemplatePart(Name = PART_ResizeTop, Type = typeof(Thumb))]
    [TemplatePart(Name = PART_ResizeLeft, Type = typeof(Thumb))]
    [TemplatePart(Name = PART_ResizeRight, Type = typeof(Thumb))]
    public class MDIWindow
        : ContentControl, INotifyPropertyChanged, IDisposable
    {
        #region template parts
        /// <summary>
        /// Names that OnApplyTemplate looks up in the control template.
        /// </summary>
        private const string PART_Chrome = "chrome";
        private const string PART_ResizeBottom = "resizeBottom";
        private const string PART_ResizeTop = "resizeTop";
        private const string PART_ResizeLeft = "resizeLeft";
        private const string PART_ResizeRight = "resizeRight";
        private const string PART_ResizeBottomRight = "resizeBottomRight";
        private const string PART_ResizeTopLeft = "resizeTopLeft";
        private const string PART_ResizeBottomLeft = "resizeBottomLeft";
        private const string PART_ResizeTopRight = "resizeTopRight";
        #endregion

        #region private data
        /// <summary>
        /// Panel hosting the windows; its size drives docked sizing, and its SizeChanged handler is
        /// attached through parentLayoutRoot and subscribeEvents.
        /// </summary>
        private Panel _parentLayoutRoot;
        /// <summary>
        /// Shared counter for bringToFront: each call raises it by one from a start of 5, so the
        /// window brought forward last has the highest Panel.ZIndex of all windows.
        /// </summary>
        public static int zIndex = 5;
        /// <summary>
        /// focus and modal are registered under the same names the constructor uses as binding
        /// paths, so each mirrors a DataContext property in both directions.
        /// </summary>
        static readonly DependencyProperty focusProperty = DependencyProperty.Register("focus", typeof(bool), typeof(MDIWindow), new PropertyMetadata(onFocusPropertyChanged));
        static readonly DependencyProperty modalProperty = DependencyProperty.Register("modal", typeof(bool), typeof(MDIWindow), new PropertyMetadata(onModalPropertyChanged));
        /// <summary>
        /// Setting this to true disposes the window through disposedPropertyChanged.
        /// </summary>
        static readonly DependencyProperty disposedProperty = DependencyProperty.Register("disposed", typeof(bool), typeof(MDIWindow), new PropertyMetadata(false, disposedPropertyChanged));
        public static readonly DependencyProperty windowStyleProperty = DependencyProperty.Register("windowStyle", typeof(WindowStyle), typeof(MDIWindow), new PropertyMetadata(WindowStyle.SingleBorderWindow));
        /// <summary>
        /// OnApplyTemplate applies the default of (-1, -1) to the transform; later changes move the
        /// window through onLocationPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty locationProperty = DependencyProperty.Register("location", typeof(Point), typeof(MDIWindow), new PropertyMetadata(new Point(-1, -1), onLocationPropertyChanged));
        public static readonly DependencyProperty windowStateProperty = DependencyProperty.Register("windowState", typeof(WindowState), typeof(MDIWindow));
        public static readonly DependencyProperty resizeModeProperty = DependencyProperty.Register("resizeMode", typeof(ResizeMode), typeof(MDIWindow));
        public static readonly DependencyProperty headerProperty = DependencyProperty.Register("header", typeof(object), typeof(MDIWindow));
        public static readonly DependencyProperty footerProperty = DependencyProperty.Register("footer", typeof(object), typeof(MDIWindow));
        /// <summary>
        /// Backing field for dockStyle, which is a plain CLR property rather than a dependency
        /// property.
        /// </summary>
        private DockStyle _dockStyle;
        /// <summary>
        /// These defaults match setBorders, the values used while undocked.
        /// </summary>
        public static readonly DependencyProperty borderCornerProperty = DependencyProperty.Register("borderCorner", typeof(CornerRadius), typeof(MDIWindow), new PropertyMetadata(new CornerRadius(4, 4, 0, 4)));
        public static readonly DependencyProperty resizeBorderThicknessProperty = DependencyProperty.Register("resizeBorderThickness", typeof(Thickness), typeof(MDIWindow), new PropertyMetadata(new Thickness(7)));
        /// <summary>
        /// Cache for the translateTransform property, filled on first read.
        /// </summary>
        private TranslateTransform _translateTransform;
        #endregion

        #region intialize
        /// <summary>
        /// Sets the default style key so the theme style for MDIWindow applies, and creates the
        /// shared windows collection with its change handler once for the type.
        /// </summary>
        static MDIWindow()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MDIWindow), new FrameworkPropertyMetadata(typeof(MDIWindow)));
            windows = new ObservableCollection<MDIWindow>();
            windows.CollectionChanged += new NotifyCollectionChangedEventHandler(windows_CollectionChanged);
        }

        /// <summary>
        /// Minimums of 100 are applied when none is set, and the resize handlers refuse any step
        /// that would go below them.
        /// </summary>
        public MDIWindow()
        {
            Padding = new Thickness(6);
            if (MinWidth == 0) MinWidth = 100;
            if (MinHeight == 0) MinHeight = 100;
            // exactLocation starts equal to location, (-1, -1) by default, and then takes the same
            // drag deltas.
            exactLocation = location;
            resizeMode = ResizeMode.CanResize;
            windowStatus = new WindowStatus();
            // In the designer the window stops here, without commands, bindings, event handlers or
            // membership in windows.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            bindCommands();

            // Neither binding names a source, so each resolves against the DataContext property
            // named modal or focus; a change there fires the same callbacks as a local set.
            this.SetBinding(modalProperty, new Binding("modal") { Mode = BindingMode.TwoWay });
            this.SetBinding(focusProperty, new Binding("focus") { Mode = BindingMode.TwoWay });

            // This subscription uses the windowStyle value at construction. The Loaded handler
            // subscribes again after markup properties and parentLayoutRoot have been assigned.
            subscribeEvents();
            Loaded += delegate
            {
                subscribeEvents();
                setFocusable();
                checkDockStyle();
                // A window loaded while an earlier window is modal becomes modal itself, which
                // disables the other windows. The check runs before this window is added, so it
                // only sees earlier windows.
                if (windows.Any(l => l.modal)) modal = true;
                windows.Add(this);
            };
            // Removal triggers windows_CollectionChanged, which activates whichever window remains
            // on top.
            Unloaded += delegate { unsubscribeEvents(); windows.Remove(this); };
        }

        /// <summary>
        /// After a removal, the remaining window with the highest Panel.ZIndex becomes active. If
        /// it is modal, only it is enabled and the others stay disabled; otherwise a broadcast with
        /// a null sender enables every subscribed window. An empty collection, or any change other
        /// than a removal, is ignored.
        /// </summary>
        private static void windows_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove && windows.Count > 0)
            {
                MDIWindow window = windows.OrderByDescending(window1 => Panel.GetZIndex(window1)).First();
                if (window.modal)
                {
                    window.IsEnabled = true;
                }
                else
                {
                    isEnabledChange(null, new EventArgsEnableView(true));
                }
                window.setFocusable();
            }
        }

        /// <summary>
        /// Routes the system maximize and restore commands to the same dock switching used by a
        /// chrome double click.
        /// </summary>
        private void bindCommands()
        {
            CommandBinding maximize = new CommandBinding(SystemCommands.MaximizeWindowCommand, maximizeWindow);
            CommandBindings.Add(maximize);
            CommandBinding restore = new CommandBinding(SystemCommands.RestoreWindowCommand, restoreWindow);
            CommandBindings.Add(restore);
        }
        #endregion

        #region subscribe and unsubscribe events

        /// <summary>
        /// Starts by removing every handler, so repeated calls from the constructor and from each
        /// Loaded never attach a handler twice.
        /// </summary>
        private void subscribeEvents()
        {
            unsubscribeEvents();
            // Windows with WindowStyle.None take no part in focus: they neither clear their focus
            // when another window takes it nor react to GotFocus or mouse presses.
            if (windowStyle != WindowStyle.None)
            {
                focusChanged += windowFocusChanged;
                GotFocus += windowGotFocus;
            }
            // Every window follows the enable broadcasts whatever its style, so a modal window
            // also disables windows with WindowStyle.None.
            isEnabledChange += windowEnabledChange;

            if (_parentLayoutRoot != null)
            {
                _parentLayoutRoot.SizeChanged += parentLayoutRoot_SizeChanged;
            }
            if (windowStyle != WindowStyle.None)
            {
                PreviewMouseDown += previewMouseDown;
            }
        }

        /// <summary>
        /// Also detaches from the shared static events; otherwise an unloaded window would still
        /// receive broadcasts and stay referenced by the static event.
        /// </summary>
        private void unsubscribeEvents()
        {
            GotFocus -= windowGotFocus;
            focusChanged -= windowFocusChanged;
            isEnabledChange -= windowEnabledChange;
            if (_parentLayoutRoot != null)
            {
                _parentLayoutRoot.SizeChanged -= parentLayoutRoot_SizeChanged;
            }
            PreviewMouseDown -= previewMouseDown;
        }

        /// <summary>
        /// A null sender addresses all windows. Otherwise the sender is skipped, so a modal window
        /// disables the others but not itself. Any exception from setting IsEnabled is caught and
        /// ignored.
        /// </summary>
        private void windowEnabledChange(object sender, EventArgsEnableView e)
        {
            if (sender == null || !Equals(sender))
            {
                try
                {
                    IsEnabled = e.enable;
                }
                catch { }
            }
        }

        /// <summary>
        /// Acts only while the window is not already focused, so focus moving among its own child
        /// elements does not raise it again.
        /// </summary>
        private void windowGotFocus(object sender, RoutedEventArgs e)
        {
            if (focus) return;
            setFocusable();
        }

        /// <summary>
        /// Makes this window the active one. A modal window first disables all others; then this
        /// window is enabled and marked focused, every other window clears its focus through
        /// focusChanged, and this window is raised above the rest.
        /// </summary>
        private void setFocusable()
        {
            if (windowStyle == WindowStyle.None) return;
            if (modal)
            {
                // modal is true here, so this always sends enable = false.
                isEnabledChange(this, new EventArgsEnableView(!modal));
            }
            try
            {
                IsEnabled = true;
                // When focus was false, this set re-enters setFocusable through
                // onFocusPropertyChanged. The inner call finds focus already true and does not
                // recurse further. The modal broadcast, focusChanged and bringToFront run in the
                // inner call, and focusChanged and bringToFront run once more here.
                focus = true;
            }
            catch { }
            if (focusChanged != null) focusChanged(this, EventArgs.Empty);
            bringToFront();
        }

        /// <summary>
        /// Each subscribed window other than the sender clears its own flag.
        /// </summary>
        private void windowFocusChanged(object sender, EventArgs e)
        {
            if (!Equals(sender))
            {
                focus = false;
            }
        }
        #endregion


        #region focus
        /// <summary>
        /// Active-window flag: setting it to true makes the window active, while false only clears
        /// the flag.
        /// </summary>
        public bool focus
        {
            get
            {
                return (bool)GetValue(focusProperty);
            }
            set
            {
                SetValue(focusProperty, value);
            }
        }

        /// <summary>
        /// Only a change to true acts. WPF calls this only on an actual change, so setting true on
        /// a focused window does nothing here.
        /// </summary>
        private static void onFocusPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                ((MDIWindow)d).setFocusable();
            }
        }

        /// <summary>
        /// While true, the window disables every other window when it becomes active; see
        /// onModalPropertyChanged and setFocusable.
        /// </summary>
        private bool modal
        {
            get
            {
                return (bool)GetValue(modalProperty);
            }
            set
            {
                SetValue(modalProperty, value);
            }
        }

        /// <summary>
        /// Broadcasts with the changing window as sender: becoming modal disables every other
        /// window, and ceasing to be modal enables them again.
        /// </summary>
        private static void onModalPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            isEnabledChange(d, new EventArgsEnableView(!(bool)e.NewValue));
        }
        #endregion

        #region disposed
        private bool disposed
        {
            get
            {
                return (bool)GetValue(disposedProperty);
            }
            set
            {
                SetValue(disposedProperty, value);
            }
        }

        /// <summary>
        /// Only a change to true calls Dispose; setting the value back to false does nothing.
        /// </summary>
        private static void disposedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue) ((MDIWindow)d).Dispose();
        }
        #endregion

        #region window props

        /// <summary>
        /// Defaults to SingleBorderWindow. WindowStyle.None removes the window from focus handling
        /// and z ordering, as subscribeEvents and setFocusable check.
        /// </summary>
        public WindowStyle windowStyle
        {
            get
            {
                return (WindowStyle)GetValue(windowStyleProperty);
            }
            set
            {
                SetValue(windowStyleProperty, value);
            }
        }

        /// <summary>
        /// Separate position that starts at location and takes the same rounded drag and edge
        /// deltas.
        /// </summary>
        public Point exactLocation { get; set; }

        /// <summary>
        /// Top-left offset inside the parent, applied through translateTransform and rounded to
        /// whole units.
        /// </summary>
        public Point location
        {
            get
            {
                return (Point)GetValue(locationProperty);
            }
            set
            {
                SetValue(locationProperty, value);
            }
        }

        private static void onLocationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MDIWindow)d).move((Point)e.NewValue);
        }

        /// <summary>
        /// Set by the dockStyle setter: Maximized for Fill, Normal for any other style.
        /// restoreWindow acts only while it is Maximized.
        /// </summary>
        public WindowState windowState
        {
            get
            {
                return (WindowState)GetValue(windowStateProperty);
            }
            set
            {
                SetValue(windowStateProperty, value);
            }
        }

        /// <summary>
        /// Read when the template is applied, so the resize thumbs stay unwired if it is not
        /// CanResize at that moment; it also gates the double-click switch.
        /// </summary>
        public ResizeMode resizeMode
        {
            get
            {
                return (ResizeMode)GetValue(resizeModeProperty);
            }
            set
            {
                SetValue(resizeModeProperty, value);
            }
        }

        public object header
        {
            get
            {
                return GetValue(headerProperty);
            }
            set
            {
                SetValue(headerProperty, value);
            }
        }

        public object footer
        {
            get
            {
                return GetValue(footerProperty);
            }
            set
            {
                SetValue(footerProperty, value);
            }
        }

        /// <summary>
        /// Template thumb used as the title bar: dragging it moves the window, and double clicking
        /// it switches docking.
        /// </summary>
        private Thumb chrome
        {
            get;
            set;
        }

        private Thumb resizeBottomRight
        {
            get;
            set;
        }

        private Thumb resizeTopLeft
        {
            get;
            set;
        }

        private Thumb resizeBottomLeft
        {
            get;
            set;
        }

        private Thumb resizeTopRight
        {
            get;
            set;
        }

        private Thumb resizeBottom
        {
            get;
            set;
        }

        private Thumb resizeTop
        {
            get;
            set;
        }

        private Thumb resizeLeft
        {
            get;
            set;
        }

        private Thumb resizeRight
        {
            get;
            set;
        }

        /// <summary>
        /// Size, position and dock style captured by checkDockStyle on each dock change and read
        /// back by restoreWindow.
        /// </summary>
        private WindowStatus windowStatus
        {
            get;
            set;
        }

        public Border backgroudBorder
        {
            get;
            private set;
        }

        public bool isOpen { get; set; }

        /// <summary>
        /// A change sets windowState and reruns checkDockStyle; assigning the current value does
        /// nothing. For example, going from None to Fill stores the present size and position in
        /// windowStatus, then sizes the window to the parent and moves it to (0, 0).
        /// </summary>
        [DefaultValue(DockStyle.None)]
        public DockStyle dockStyle
        {
            get
            {
                return _dockStyle;
            }
            set
            {
                if (_dockStyle != value)
                {
                    _dockStyle = value;
                    windowState = _dockStyle == DockStyle.Fill ? WindowState.Maximized : WindowState.Normal;
                    checkDockStyle();
                }
            }
        }


        public CornerRadius borderCorner
        {
            get
            {
                return (CornerRadius)GetValue(borderCornerProperty);
            }
            set
            {
                SetValue(borderCornerProperty, value);
            }
        }

        public Thickness resizeBorderThickness
        {
            get
            {
                return (Thickness)GetValue(resizeBorderThicknessProperty);
            }
            set
            {
                SetValue(resizeBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Undocked look: a 7-unit resize border and rounded corners except at the bottom right.
        /// </summary>
        private void setBorders()
        {
            resizeBorderThickness = new Thickness(7);
            borderCorner = new CornerRadius(4, 4, 0, 4);
        }

        /// <summary>
        /// Docked look: a thinner 4-unit resize border and square corners.
        /// </summary>
        private void setBordersNone()
        {
            resizeBorderThickness = new Thickness(4);
            borderCorner = new CornerRadius(0);
        }
        #endregion

        #region event handler

        /// <summary>
        /// Queued at Loaded priority, so the resize of a docked window runs after the current
        /// layout pass instead of inside it.
        /// </summary>
        private void parentLayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                setAutoHeightWidth();
            }), DispatcherPriority.Loaded);
        }
        #endregion

        #region overrides
        /// <summary>
        /// Detaches from the previous template's thumbs before fetching the new ones, so a replaced
        /// template keeps no handlers. The final move applies location even if it never changed
        /// from its default, because the change callback fires only on change.
        /// </summary>
        public override void OnApplyTemplate()
        {
            unsubscribeFromTemplatePartEvents();

            base.OnApplyTemplate();

            resizeBottomRight = GetTemplateChild(PART_ResizeBottomRight) as Thumb;
            resizeTopLeft = GetTemplateChild(PART_ResizeTopLeft) as Thumb;
            resizeBottomLeft = GetTemplateChild(PART_ResizeBottomLeft) as Thumb;
            resizeTopRight = GetTemplateChild(PART_ResizeTopRight) as Thumb;
            resizeBottom = GetTemplateChild(PART_ResizeBottom) as Thumb;
            resizeTop = GetTemplateChild(PART_ResizeTop) as Thumb;
            resizeLeft = GetTemplateChild(PART_ResizeLeft) as Thumb;
            resizeRight = GetTemplateChild(PART_ResizeRight) as Thumb;
            chrome = GetTemplateChild(PART_Chrome) as Thumb;

            subscribeToTemplatePartEvents();
            move(location);
        }

        /// <summary>
        /// resizeBottomRight stands for all eight resize thumbs: the others are used without their
        /// own null checks, so a template must supply all of them or none.
        /// </summary>
        private void subscribeToTemplatePartEvents()
        {
            if (resizeBottomRight != null && resizeMode == ResizeMode.CanResize)
            {
                resizeBottomRight.DragDelta += resizeBottomRight_DragDelta;
                resizeTopLeft.DragDelta += resizeTopLeft_DragDelta;
                resizeTopRight.DragDelta += resizeTopRight_DragDelta;
                resizeBottomLeft.DragDelta += resizeBottomLeft_DragDelta;
                resizeBottom.DragDelta += resizeBottom_DragDelta;
                resizeTop.DragDelta += resizeTop_DragDelta;
                resizeRight.DragDelta += resizeRight_DragDelta;
                resizeLeft.DragDelta += resizeLeft_DragDelta;
            }

            if (chrome != null)
            {
                chrome.DragDelta += chrome_DragDelta;
                chrome.DragCompleted += chrome_DragCompleted;
                chrome.MouseDoubleClick += chrome_MouseDoubleClick;
            }
        }

        /// <summary>
        /// Follows the same all-or-none rule. Removing a handler that was never added, as when
        /// resizeMode was not CanResize, has no effect.
        /// </summary>
        private void unsubscribeFromTemplatePartEvents()
        {

            if (resizeBottomRight != null)
            {
                resizeBottomRight.DragDelta -= resizeBottomRight_DragDelta;
                resizeTopLeft.DragDelta -= resizeTopLeft_DragDelta;
                resizeTopRight.DragDelta -= resizeTopRight_DragDelta;
                resizeBottomLeft.DragDelta -= resizeBottomLeft_DragDelta;
                resizeBottom.DragDelta -= resizeBottom_DragDelta;
                resizeTop.DragDelta -= resizeTop_DragDelta;
                resizeRight.DragDelta -= resizeRight_DragDelta;
                resizeLeft.DragDelta -= resizeLeft_DragDelta;
            }

            if (chrome != null)
            {
                chrome.DragDelta -= chrome_DragDelta;
                chrome.DragCompleted -= chrome_DragCompleted;
                chrome.MouseDoubleClick -= chrome_MouseDoubleClick;
            }
        }

        #endregion


        /// <summary>
        /// Asks the parent panel to arrange again once a drag ends.
        /// </summary>
        private void chrome_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            if (parentLayoutRoot != null) parentLayoutRoot.InvalidateArrange();
        }
        #region window behavior


        /// <summary>
        /// Switches between filling the parent and the saved size, for resizable windows only.
        /// </summary>
        private void chrome_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (resizeMode == ResizeMode.CanResize)
            {

                setDock();
            }
        }

        /// <summary>
        /// A docked window ignores small drags and undocks only when either component reaches 100
        /// units. For example, a docked window ignores a change of (30, 50) but moves on (30, 120).
        /// Undocking this way keeps the docked width and height.
        /// </summary>
        private void chrome_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (dockStyle != DockStyle.None && Math.Abs(e.HorizontalChange) < 100 && Math.Abs(e.VerticalChange) < 100) return;
            Point newLocation = new Point(Math.Round(translateTransform.X + e.HorizontalChange), Math.Round(translateTransform.Y + e.VerticalChange));
            resetDock(newLocation);

            exactLocation = new Point(Math.Round(exactLocation.X + e.HorizontalChange), Math.Round(exactLocation.Y + e.VerticalChange));

        }

        /// <summary>
        /// Corner thumbs combine the edge handlers of their two sides. Each edge checks its own
        /// minimum, so a corner still resizes along one axis when the other axis is at its limit.
        /// </summary>
        private void resizeBottomRight_DragDelta(object sender, DragDeltaEventArgs e)
        {
            resizeRight_DragDelta(sender, e);
            resizeBottom_DragDelta(sender, e);
        }

        private void resizeTopLeft_DragDelta(object sender, DragDeltaEventArgs e)
        {
            resizeLeft_DragDelta(sender, e);
            resizeTop_DragDelta(sender, e);
        }

        private void resizeBottomLeft_DragDelta(object sender, DragDeltaEventArgs e)
        {
            resizeBottom_DragDelta(sender, e);
            resizeLeft_DragDelta(sender, e);
        }

        private void resizeTopRight_DragDelta(object sender, DragDeltaEventArgs e)
        {
            resizeTop_DragDelta(sender, e);
            resizeRight_DragDelta(sender, e);
        }

        /// <summary>
        /// A step that would go below MinWidth is dropped whole rather than clamped. For example,
        /// with ActualWidth 110 and MinWidth 100, a change of -15 gives 95, so the width stays 110.
        /// </summary>
        private void resizeRight_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if ((ActualWidth + e.HorizontalChange) < MinWidth) return;
            Width = ActualWidth + e.HorizontalChange;
        }

        /// <summary>
        /// Same rule as the right edge, using MinHeight.
        /// </summary>
        private void resizeBottom_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if ((ActualHeight + e.VerticalChange) < MinHeight) return;
            Height = ActualHeight + e.VerticalChange;
        }


        /// <summary>
        /// A negative change widens the window and moves it left by the same amount, so the right
        /// edge stays put. For example, width 300 at X 50 with a change of -20 becomes width 320 at
        /// X 30.
        /// </summary>
        private void resizeLeft_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if ((ActualWidth - e.HorizontalChange) < MinWidth) return;
            Width = ActualWidth - e.HorizontalChange;
            location = new Point(translateTransform.X + e.HorizontalChange, translateTransform.Y);
            exactLocation = new Point(exactLocation.X + e.HorizontalChange, exactLocation.Y);
        }

        /// <summary>
        /// Top counterpart of the left edge: the height grows as the top moves up, and the bottom
        /// edge stays in place.
        /// </summary>
        private void resizeTop_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if ((ActualHeight - e.VerticalChange) < MinHeight) return;
            Height = ActualHeight - e.VerticalChange;
            location = new Point(translateTransform.X, translateTransform.Y + e.VerticalChange);
            exactLocation = new Point(exactLocation.X, exactLocation.Y + e.VerticalChange);
        }

        /// <summary>
        /// Position is taken from the render transform, and size from the actual rendered size.
        /// </summary>
        private void setWindowStatus()
        {
            if (translateTransform == null)
            {
                windowStatus.location = new Point(location.X, location.Y);
            }
            else
            {
                windowStatus.location = new Point(translateTransform.X, translateTransform.Y);
            }
            windowStatus.height = ActualHeight;
            windowStatus.width = ActualWidth;
            windowStatus.dockStyle = dockStyle;
        }

        /// <summary>
        /// Does nothing without a parent panel. Left docking only stretches the height to the
        /// parent; Fill takes the parent's full size and its origin; any other dock style is left
        /// unchanged.
        /// </summary>
        private void setAutoHeightWidth()
        {
            if (parentLayoutRoot == null) return;
            if (dockStyle == DockStyle.Left)
            {
                Height = parentLayoutRoot.ActualHeight;
            }
            if (dockStyle == DockStyle.Fill)
            {
                Height = parentLayoutRoot.ActualHeight;
                Width = parentLayoutRoot.ActualWidth;
                // The explicit move reapplies the origin even when location was already (0, 0) and
                // its change callback does not fire.
                location = new Point(0, 0);
                move(location);
            }
        }

        /// <summary>
        /// From Fill this goes back to the saved state; from any other dock style, including None,
        /// it goes to Fill.
        /// </summary>
        private void setDock()
        {
            if (dockStyle != DockStyle.Fill)
            {
                maximizeWindow(this, null);
            }
            else
            {
                restoreWindow(this, null);
            }
        }

        /// <summary>
        /// The dockStyle setter saves the current state and fills the parent.
        /// </summary>
        private void maximizeWindow(object sender, ExecutedRoutedEventArgs e)
        {
            dockStyle = DockStyle.Fill;
        }

        /// <summary>
        /// Acts only while maximized. Size and location are put back before dockStyle changes,
        /// because the dockStyle setter captures the window status again.
        /// </summary>
        private void restoreWindow(object sender, ExecutedRoutedEventArgs e)
        {
            if (windowState != WindowState.Maximized) return;
            Height = windowStatus.height;
            Width = windowStatus.width;
            location = windowStatus.location;
            dockStyle = DockStyle.None;
        }

        /// <summary>
        /// Skipped in the designer. The status is saved before any resizing, so a switch to Fill
        /// records the free size and position; the new dockStyle is already stored at this point.
        /// </summary>
        private void checkDockStyle()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            setWindowStatus();
            if (dockStyle == DockStyle.None)
            {
                setBorders();
            }
            else
            {
                setBordersNone();
                setAutoHeightWidth();
            }
        }


        /// <summary>
        /// Any mouse press on the window, including on its content, makes it the active window
        /// through onFocusPropertyChanged.
        /// </summary>
        private void previewMouseDown(object sender, MouseButtonEventArgs e)
        {
            focus = true;
        }

        #endregion

        #region api
        /// <summary>
        /// On first read, reuses RenderTransform if it is a TranslateTransform; otherwise
        /// RenderTransform is replaced by a new one. The result is cached, so a later change to
        /// RenderTransform is not seen here.
        /// </summary>
        private TranslateTransform translateTransform
        {
            get
            {
                if (_translateTransform == null)
                {
                    _translateTransform = RenderTransform as TranslateTransform;
                    if (_translateTransform == null)
                    {
                        _translateTransform = new TranslateTransform();
                        RenderTransform = _translateTransform;
                    }
                }
                return _translateTransform;
            }
        }

        /// <summary>
        /// Rounds to whole units, so (10.6, 3.2) places the window at (11, 3). Does nothing in
        /// design mode.
        /// </summary>
        public void move(Point location)
        {
            if (!DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                translateTransform.X = Math.Round(location.X);
                translateTransform.Y = Math.Round(location.Y);
            }
        }

        /// <summary>
        /// Moves the window and clears docking. This switches windowState to Normal and restores
        /// the undocked borders, but does not restore the saved size.
        /// </summary>
        public void resetDock(Point location)
        {
            this.location = location;
            dockStyle = DockStyle.None;
        }

        /// <summary>
        /// Raises the shared counter and gives this window the new top value. The contentPresenter,
        /// when set, gets the same value so it also stacks above its siblings.
        /// </summary>
        internal void bringToFront()
        {
            zIndex++;
            SetValue(Panel.ZIndexProperty, zIndex);
            if (contentPresenter == null) return;
            contentPresenter.SetValue(Panel.ZIndexProperty, zIndex);
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name when there is a listener.
        /// </summary>
        private void onPropertyChange(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion


        #region IDisposable Members

        /// <summary>
        /// Drops the links to the content presenter and the host panel. Clearing parentLayoutRoot
        /// through its setter also detaches the SizeChanged handler.
        /// </summary>
        public void Dispose()
        {
            contentPresenter = null;
            parentLayoutRoot = null;
        }

        #endregion

        /// <summary>
        /// Loaded windows in load order; windows_CollectionChanged reacts to removals.
        /// </summary>
        public static ObservableCollection<MDIWindow> windows { get; protected set; }
        /// <summary>
        /// Enable broadcast: each subscribed window except the sender sets IsEnabled to the carried
        /// value, and a null sender reaches all of them.
        /// </summary>
        private static event EventHandler<EventArgsEnableView> isEnabledChange;
        /// <summary>
        /// Raised by the window that just became active, so the others clear their focus.
        /// </summary>
        private static event EventHandler focusChanged;
        /// <summary>
        /// Optional element that bringToFront gives the same z-index as the window.
        /// </summary>
        public ContentPresenter contentPresenter
        {
            get;
            set;
        }
        /// <summary>
        /// Replacing the panel moves the SizeChanged handler from the old panel to the new one.
        /// </summary>
        public Panel parentLayoutRoot
        {
            get
            {
                return _parentLayoutRoot;
            }
            set
            {
                if (_parentLayoutRoot != null) _parentLayoutRoot.SizeChanged -= parentLayoutRoot_SizeChanged;
                _parentLayoutRoot = value;
                if (_parentLayoutRoot != null) _parentLayoutRoot.SizeChanged += parentLayoutRoot_SizeChanged;
            }
        }

    }
}
