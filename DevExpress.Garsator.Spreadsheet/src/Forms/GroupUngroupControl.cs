/*
 * Shows the view model passed in at construction by making it the data context, so the markup's
 * bindings read from it.
 */
using DevExpress.XtraSpreadsheet.Forms;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
    /// <summary>
    /// Interaction logic for GroupUngroupControl.xaml
    /// </summary>
    public partial class GroupUngroupControl : UserControl
    {
        public GroupUngroupControl(GroupViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
