/*
 * Extends DataGrid so its columns receive the grid's DataContext. The static constructor registers
 * DataContext on DataGridColumn and gives the grid an inheriting DataContext whose change callback
 * copies the new value onto every current column. Each selection change queues a deferred scroll
 * to the selected item. Calling overrideProperties hooks IsEnabled changes so row add/delete
 * permissions and command states are re-evaluated.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
namespace DaldeVex.UI {
    /// <summary>
    ///     DataSheet.
    /// </summary>
    public class DataSheet : DataGrid {

        #region Solve Datagriddview data databinding binding default problem

        static DataSheet() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DataSheet),
                new FrameworkPropertyMetadata(typeof(DataSheet)));

            // Columns sit outside the visual tree and inherit nothing, so DataContext is
            // registered on DataGridColumn to let each column hold its own value.
            FrameworkElement.DataContextProperty.AddOwner(
                typeof(DataGridColumn));
            FrameworkElement.DataContextProperty.OverrideMetadata(
                typeof(DataSheet), new FrameworkPropertyMetadata(
                    null, FrameworkPropertyMetadataOptions.Inherits,
                    OnDataContextChanged));

        }

        /// <summary>
        ///     When the <c>DataContext</c> property on a data grid changes, we need
        ///     to push it onto the columns too.
        /// </summary>
        public static void OnDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // Push the DataContext onto the columns
            if (d is DataGrid dataGrid) {
                foreach (DataGridColumn column in dataGrid.Columns) {
                    // Writes a local value on each column, replacing any DataContext set on that
                    // column before.
                    column.SetValue(FrameworkElement.DataContextProperty, e.NewValue);
                }
            }
        }
        protected override void OnSelectedCellsChanged(System.Windows.Controls.SelectedCellsChangedEventArgs e) {
            base.OnSelectedCellsChanged(e);
        }

        /// <summary>
        /// Returns null only to fit the DispatcherOperationCallback signature, and it swallows any
        /// exception from the scroll.
        /// </summary>
        private object scrollItemIntoView(object sender) {
            try {
                if (sender != null) {
                    if (((DataSheet)sender).SelectedItem != null)
                        ((DataSheet)sender).ScrollIntoView(((DataSheet)sender).SelectedItem);
                }
            } catch {
            }
            return null;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
            base.OnSelectionChanged(e);
            // Loaded priority lets pending data binding and rendering finish first.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new DispatcherOperationCallback(scrollItemIntoView), this);
        }
        #endregion
        protected static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // Re-runs the coercion of these properties against the new IsEnabled value.
            d.CoerceValue(DataGrid.CanUserAddRowsProperty);
            d.CoerceValue(DataGrid.CanUserDeleteRowsProperty);
            // Makes command sources query CanExecute again so they reflect the changed state.
            CommandManager.InvalidateRequerySuggested();
        }

        #region DataSheetProperties
        /// <summary>
        /// The IsEnabled callback only takes effect once this is called, and WPF rejects a second
        /// metadata override for the same type.
        /// </summary>
        public static void overrideProperties() {
            UIElement.IsEnabledProperty.OverrideMetadata(typeof(DataSheet), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnIsEnabledChanged)));
        }
        #endregion
    }
}
