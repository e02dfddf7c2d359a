using System;
using System.Windows;
using System.Windows.Controls;

namespace ParityMaskControl
{
    /// <summary>
    /// One bit of a parity mask row: a check box that raises BitSelectionChanged whenever its
    /// state changes, whether clicked or set through Checked.
    /// </summary>
    public class BitBox : UserControl
    {
        private readonly CheckBox _checkBox = new CheckBox { IsChecked = false, HorizontalAlignment = HorizontalAlignment.Center };

        public event EventHandler BitSelectionChanged;

        public BitBox()
        {
            Width = 20;
            _checkBox.Checked += (s, e) => BitSelectionChanged?.Invoke(this, EventArgs.Empty);
            _checkBox.Unchecked += (s, e) => BitSelectionChanged?.Invoke(this, EventArgs.Empty);
            Content = _checkBox;
        }

        public bool? Checked
        {
            get { return _checkBox.IsChecked; }
            set { _checkBox.IsChecked = value; }
        }
    }
}
