/*
 * Defines a WPF Button subclass with bitmap, image, text and image-height dependency properties,
 * which XAML can set or bind. The static constructor registers them and redirects the default
 * style, and each CLR property only wraps GetValue or SetValue.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BitmapImage = System.Windows.Media.Imaging.FormatConvertedBitmap;

namespace DaldeVex.UI.LinkButton
{
    public class LinkButton : Button
    {
        public static readonly DependencyProperty bitmapImageProperty;
        public static readonly DependencyProperty imageProperty;
        public static readonly DependencyProperty textProperty;
        public static readonly DependencyProperty imageHeightProperty;

        static LinkButton()
        {
            bitmapImageProperty = DependencyProperty.Register("bitmapImage", typeof(BitmapImage), typeof(LinkButton));
            imageProperty = DependencyProperty.Register("image", typeof(System.Drawing.Bitmap), typeof(LinkButton));
            textProperty = DependencyProperty.Register("text", typeof(String), typeof(LinkButton));
            // imageHeight reads 24.0 until set, so the getter's Double cast never sees null.
            imageHeightProperty = DependencyProperty.Register("imageHeight", typeof(Double), typeof(LinkButton), new PropertyMetadata(24.0));
            // Makes WPF look up a default style keyed by LinkButton instead of reusing Button's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LinkButton), new FrameworkPropertyMetadata(typeof(LinkButton)));
        }
        
        public BitmapImage bitmapImage {
            // XAML bindings and styles call SetValue directly, so logic added to these wrappers
            // would be skipped.
            get { return (BitmapImage)this.GetValue(bitmapImageProperty); }
            set { SetValue(bitmapImageProperty, value); }
        }
        public System.Drawing.Bitmap image
        {
            get { return (System.Drawing.Bitmap)this.GetValue(imageProperty); }
            set { SetValue(imageProperty, value); }
        }
        public String text
        {
            get { return (String)this.GetValue(textProperty); }
            set { SetValue(textProperty, value); }
        }
        public Double imageHeight
        {
            get { return (Double)this.GetValue(imageHeightProperty); }
            set { SetValue(imageHeightProperty, value); }
        }
    }
}
