/*
 * Lays out MDIWindow children on a scrollable canvas and makes the canvas its own IScrollInfo
 * scrolling provider. Each arrange pass finds the MDIWindow inside every child container and
 * centres newly opened undocked windows. It builds a bounding rectangle of the undocked windows
 * and shifts them so none sit at negative coordinates. Windows are then placed at their location
 * minus the scroll offset, and the bounding size becomes the scroll extent. Offset setters and
 * MakeVisible only store a clamped offset and invalidate arrange, so every visible movement
 * happens in ArrangeOverride.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Data;

namespace DaldeVex.UI.MDICanvas
{
    public class MDICanvas : Canvas, IScrollInfo
    {

        /// <summary>
        /// Private flag, bound two-way to a "cascade" property of the DataContext, so the data side
        /// can request a cascade by setting its value to true.
        /// </summary>
        static readonly DependencyProperty cascadeProperty =
           DependencyProperty.Register("cascade", typeof(bool), typeof(MDICanvas),
                   new PropertyMetadata(false, new PropertyChangedCallback(onCascadePropertyChanged)));


        static MDICanvas()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MDICanvas), new FrameworkPropertyMetadata(typeof(MDICanvas)));
        }

        public MDICanvas()
        {
            this.SetBinding(cascadeProperty, new Binding("cascade") { Mode = BindingMode.TwoWay });
        }

        bool cascade
        {
            get { return (bool)GetValue(cascadeProperty); }
            set { SetValue(cascadeProperty, value); }
        }

        /// <summary>
        /// Acts only on true: it cascades, then sets the flag back to false, which the two-way
        /// binding pushes back to the source so the next true triggers again. The reset re-enters
        /// this callback with false, which does nothing.
        /// </summary>
        private static void onCascadePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                ((MDICanvas)d).setCascade();

                d.SetValue(cascadeProperty, false);
                
            }
        }

        
        /// <summary>
        /// With no known windows it returns at once. Otherwise it places every undocked window
        /// diagonally, starting to the right of the widest visible top-left docked window, or at
        /// (5, 5) when there is none.
        /// </summary>
        public void setCascade()
        {
            
            if (MDIWindow.windows == null || MDIWindow.windows.Count <= 0) return;

            // The widest visible window docked top-left sets where the cascade starts, so cascaded
            // windows do not cover it.
            MDIWindow firstMdi = MDIWindow.windows.Where(e => e.dockStyle == DockStyle.TopLeft && e.Visibility == Visibility.Visible)
                            .OrderByDescending(e => e.Width).FirstOrDefault(); //receive only when visible, not closed
            
            Point next = new Point(5, 5);
            if (firstMdi != null)
            {
                next = new Point(firstMdi.exactLocation.X + firstMdi.Width, firstMdi.exactLocation.Y);
            }
            
            // Windows are taken in ascending ZIndex order, so the window furthest back lands at
            // the start point and the frontmost ends furthest down and to the right.
            foreach (MDIWindow mdi in MDIWindow.windows.Where(e => e.dockStyle == DockStyle.None).OrderBy(e => e.GetValue(Panel.ZIndexProperty)))
            {
                mdi.exactLocation = next;

                // Each step moves 20 right and 20 down, e.g. (5,5), (25,25), (45,45).
                next = new Point(next.X + 20, next.Y + 20);
                
            }

            // Only the stored locations changed, so a new arrange pass is needed to move the
            // windows on screen.
            this.InvalidateArrange();
        }

        Size extent { get; set; }

        Size viewport { get; set; }

        protected override Size ArrangeOverride(Size finalSize)
        {


            Rect r = new Rect(new Point(0, 0), finalSize); //elements cannot be moved outside the container to the left or to the bottom

            //to position mdi at center screen
            foreach (UIElement element in Children)
            {

                // Each child is a container whose first visual child may be an MDIWindow, and
                // children without visual children are skipped.
                if (VisualTreeHelper.GetChildrenCount(element) > 0)
                {
                    MDIWindow mdi = VisualTreeHelper.GetChild(element, 0) as MDIWindow;

                    if (mdi != null)
                    {
                        mdi.isOpen = true; //when we arrive here mdi is open

                        //needed for later
                        mdi.parentLayoutRoot = this;
                        mdi.contentPresenter = element as ContentPresenter;

                        // Centres the window in the canvas using its desired size, e.g. an 800x600
                        // canvas and a 200x100 window give (300, 250). While the canvas has no
                        // size yet, the location stays (-1, -1).
                        if (mdi.exactLocation.X == -1 && mdi.exactLocation.Y == -1) //if first time load and was never setted in the past
                        {
                            if (mdi.dockStyle == DockStyle.None && ActualWidth != 0 && ActualHeight != 0)
                                mdi.exactLocation = new Point(Math.Round((ActualWidth / 2) - ((element).DesiredSize.Width / 2)), Math.Round((ActualHeight / 2) - ((element).DesiredSize.Height / 2)));
                        }

                        // Only undocked windows widen the bounding rectangle, which starts as the
                        // canvas area at the origin, so its X and Y are never above 0.
                        if (mdi.dockStyle == DockStyle.None)
                        {


                            if (r.IsEmpty)
                            {
                                r = new Rect(mdi.exactLocation.X, mdi.exactLocation.Y, mdi.ActualWidth, mdi.ActualHeight);
                            }
                            else
                            {
                                r.Union(new Rect(mdi.exactLocation.X, mdi.exactLocation.Y, mdi.ActualWidth, mdi.ActualHeight));
                            }

                        }

                    }

                }
            }

            foreach (UIElement element in Children)
            {
                if (VisualTreeHelper.GetChildrenCount(element) > 0)
                {

                    MDIWindow mdi = VisualTreeHelper.GetChild(element, 0) as MDIWindow;

                    if (mdi != null)
                    {
                        if (mdi.dockStyle == DockStyle.None)
                        {
                            // Shifts every undocked window by the rectangle's origin. If one was
                            // dragged to x = -30, r.X is -30 and all undocked windows move right
                            // by 30, so the leftmost lands at 0.
                            mdi.exactLocation = new Point(Math.Round(mdi.exactLocation.X - r.X), Math.Round(mdi.exactLocation.Y - r.Y));
                            // Subtracts the scroll offset to get the on-screen position, e.g. a
                            // location X of 400 with HorizontalOffset 150 is arranged at X 250.
                            Point nl = new Point(Math.Round(mdi.exactLocation.X - HorizontalOffset), Math.Round(mdi.exactLocation.Y - VerticalOffset));
                            mdi.move(nl);
                            element.Arrange(new Rect(nl, new Size(element.DesiredSize.Width, element.DesiredSize.Height)));
                        }
                        else
                        {
                            // Docked windows ignore the scroll offset and the bounding rectangle
                            // and stay at their own location.
                            mdi.move(mdi.location);
                            element.Arrange(new Rect(mdi.location, new Size(element.DesiredSize.Width, element.DesiredSize.Height)));
                        }
                    }
                }
            }

            // The canvas size becomes the viewport and the bounding rectangle's size the extent,
            // after which the offsets are clamped again.
            verifyScrollData(finalSize, r);

            return base.ArrangeOverride(finalSize);
        }

        #region scroll

        //https://codereview.stackexchange.com/questions/10786/available-size-attribute-in-meausreoverride/10798#10798

        public void LineDown() { SetVerticalOffset(VerticalOffset + LINE_SIZE); }
        public void LineUp() { SetVerticalOffset(VerticalOffset - LINE_SIZE); }
        public void LineLeft() { SetHorizontalOffset(HorizontalOffset - LINE_SIZE); }
        public void LineRight() { SetHorizontalOffset(HorizontalOffset + LINE_SIZE); }

        /// <summary>
        /// One wheel step equals three line steps, and a page step equals the viewport size in that
        /// direction.
        /// </summary>
        const double LINE_SIZE = 16;
        const double WHEEL_SIZE = 48;

        //3. Rewrite all API functions to use Intuitive values.
        //Intuitively, 1WheelOffset = 3LineOffset, Intuitively, PageOffset = ViewportSize
        public void MouseWheelDown()
        {
            SetVerticalOffset(this.VerticalOffset + WHEEL_SIZE);
        }
        public void MouseWheelUp()
        {
            SetVerticalOffset(this.VerticalOffset - WHEEL_SIZE);
        }
        public void MouseWheelLeft()
        {
            SetHorizontalOffset(this.HorizontalOffset - WHEEL_SIZE);
        }
        public void MouseWheelRight()
        {
            SetHorizontalOffset(this.HorizontalOffset + WHEEL_SIZE);
        }

        public void PageDown() { SetVerticalOffset(VerticalOffset + ViewportHeight); }
        public void PageUp() { SetVerticalOffset(VerticalOffset - ViewportHeight); }
        public void PageLeft() { SetHorizontalOffset(HorizontalOffset - ViewportWidth); }
        public void PageRight() { SetHorizontalOffset(HorizontalOffset + ViewportWidth); }

        /// <summary>
        /// Set by the hosting ScrollViewer, which verifyScrollData notifies whenever extent or
        /// viewport is recomputed.
        /// </summary>
        ScrollViewer _scrollOwner;
        bool _canHorizontallyScroll;
        bool _canVerticallyScroll;

        public ScrollViewer ScrollOwner
        {
            get
            {
                return _scrollOwner;
            }
            set
            {
                _scrollOwner = value;
            }
        }

        public bool CanHorizontallyScroll
        {
            get
            {
                return _canHorizontallyScroll;
            }
            set
            {
                _canHorizontallyScroll = value;
            }
        }

        public bool CanVerticallyScroll
        {
            get
            {
                return _canVerticallyScroll;
            }
            set
            {
                _canVerticallyScroll = value;
            }
        }
        /// <summary>
        /// Extent and viewport only change in verifyScrollData, so they reflect the last arrange
        /// pass.
        /// </summary>
        public double ExtentHeight
        {
            get
            {
                return extent.Height;
            }
        }
        public double ExtentWidth
        {
            get
            {
                return extent.Width;
            }
        }

        #region EIXOX

        public double HorizontalOffset
        {
            get
            {
                return this.offset.X;
            }
        }
        static Size infiniteSize = new Size(double.PositiveInfinity, double.PositiveInfinity);
        Vector offset;

       public double VerticalOffset
        {
            get
            {
                return this.offset.Y;
            }
        }
        public double ViewportHeight
        {
            get
            {
                return this.viewport.Height;
            }
        }
        public double ViewportWidth
        {
            get
            {
                return this.viewport.Width;
            }
        }
        /// <summary>
        /// Scrolls so the given rectangle of a descendant comes into view, then returns that
        /// rectangle in canvas coordinates, cropped to the viewport. It returns Rect.Empty for an
        /// empty rectangle, a null visual, the canvas itself or a non-descendant.
        /// </summary>
        public Rect MakeVisible(Visual visual, Rect rectangle)
        {
            if (rectangle.IsEmpty ||
                visual == null ||
                visual == this ||
                !this.IsAncestorOf(visual))
            {
                return Rect.Empty;
            }

            // This element may be scaled or transformed. Figure out what transform to
            // apply to make the coordinate systems match.
            GeneralTransform gt = visual.TransformToAncestor(this);

            // Translate the matrix into the coordinate-space of the ScrollViewer.
            rectangle = gt.TransformBounds(rectangle);

            // We must account for the existing scroll offset in our arithmetic.
            Rect viewRect = new Rect(this.HorizontalOffset, this.VerticalOffset, this.ViewportWidth, this.ViewportHeight);
            // Adding the offset converts the rectangle from on-screen coordinates into extent
            // coordinates, the same space as viewRect.
            rectangle.X += viewRect.X;
            rectangle.Y += viewRect.Y;

            // Viewport-specific calculation.
            viewRect.X = calculateNewScrollOffset(viewRect.Left, viewRect.Right, rectangle.Left, rectangle.Right);
            viewRect.Y = calculateNewScrollOffset(viewRect.Top, viewRect.Bottom, rectangle.Top, rectangle.Bottom);


            // Update the scroll position.
            
            this.SetHorizontalOffset(viewRect.X);
            // Both setters clamp and store the new offsets, and the resulting arrange pass moves
            // the windows.
            this.SetVerticalOffset(viewRect.Y);
            

            // Any part of the child that is not visible in the viewport must
            // be cropped away before the coordinates are transformed back.
            rectangle.Intersect(viewRect);

            // Subtracting the new view origin turns the cropped rectangle back into on-screen
            // coordinates.
            rectangle.X -= viewRect.X;
            rectangle.Y -= viewRect.Y;


            return rectangle;
        }

    #endregion

        /// <summary>
        /// Works on one axis and returns the new start of the view. A child fully inside the view,
        /// or one spilling past both ends, keeps the current start. The flag names refer to which
        /// edge the child crosses, not to screen direction.
        /// </summary>
        static double calculateNewScrollOffset(double topView, double bottomView, double topChild, double bottomChild)
        {
            //InsetRef
            bool offBottom = topChild < topView && bottomChild < bottomView;
            bool offTop = bottomChild > bottomView && topChild > topView;
            bool tooLarge = (bottomChild - topChild) > (bottomView - topView);

            // Handle common cases.
            if (!offBottom && !offTop)
                return (topView);

            // Example with a view of 100..300: a child at 50..150 spills before the view and fits,
            // so the view starts at 50. A child at 250..350 spills after it and fits, so it falls
            // through to the last line and the view starts at 350 - 200 = 150.
            if ((offBottom && !tooLarge) || (offTop && tooLarge))
                return (topChild);

            return (bottomChild - (bottomView - topView)); //offtop und !tooLarge
        }

        #region magic

        /// <summary>
        /// An unbounded viewport is replaced by the extent, so the clamp below yields an offset of
        /// 0 instead of working with infinity.
        /// </summary>
        protected void verifyScrollData(Size viewport, Rect extent)
        {
            if (double.IsInfinity(viewport.Width))
                viewport.Width = extent.Width;
            if (double.IsInfinity(viewport.Height))
                viewport.Height = extent.Height;

            this.extent = extent.Size;
            this.viewport = viewport;

            // Offsets stay in [0, extent - viewport]. When the extent is smaller than the
            // viewport, Min gives a negative value and Max turns it into 0.
            offset.X = Math.Max(0, Math.Min(offset.X, ExtentWidth - ViewportWidth));
            offset.Y = Math.Max(0, Math.Min(offset.Y, ExtentHeight - ViewportHeight));


            // The ScrollViewer must reread extent, viewport and offsets to update its scrollbars,
            // and the offset setters rely on this call through the arrange pass.
            if (ScrollOwner != null)
                ScrollOwner.InvalidateScrollInfo();
        }

        #endregion

        /// <summary>
        /// Clamped like verifyScrollData, e.g. extent 1200, viewport 800 and a request of 500 store
        /// 400. Arrange is invalidated only when the value actually changes.
        /// </summary>
        public void SetHorizontalOffset(double offset)
        {
            offset = Math.Max(0, Math.Min(offset, ExtentWidth - ViewportWidth));

            if (offset != this.offset.X)
            {
                this.offset.X = offset;
                this.InvalidateArrange();
            }
        }
        /// <summary>
        /// Same clamping and change check as SetHorizontalOffset, using the height of the extent
        /// and viewport.
        /// </summary>
        public void SetVerticalOffset(double offset)
        {
            offset = Math.Max(0, Math.Min(offset, ExtentHeight - ViewportHeight));

            if (offset != this.offset.Y)
            {
                this.offset.Y = offset;
                this.InvalidateArrange();
            }
        }
        #endregion
    }
}
