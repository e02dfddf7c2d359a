/*
 * Code-behind for a custom window: it builds the XAML-defined controls, then sets a new
 * ConversionViewModel as DataContext so bindings have a source.
 */
using System.Windows;
using System.Windows.Controls;
using System.Data.OleDb;
using DaldeVex.Common;
using DaldeVex.UI.CustomWindows;
using DaldeVex.Language;
using static DaldeVex.UpgradeUtility.AcctLog;

namespace DaldeVex.UpgradeUtility
{
    public partial class Conversion : CustomWindow
    {
        #region attributes and constructor
        
        public Conversion()
        {
            InitializeComponent();
            DataContext = new ConversionViewModel() { };
        }
        #endregion
    }
}
