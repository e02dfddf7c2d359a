/*
 * An items control that, through its static constructor, takes its default template from a style
 * keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace DaldeVex.UI.MDIControl
{
    public class MDIControl : ItemsControl
    {
        static MDIControl()
        {
            // Without this override, WPF would apply the base ItemsControl style rather than a
            // theme style keyed to this type.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MDIControl), new FrameworkPropertyMetadata(typeof(MDIControl)));
        }
    }
}
