/*
 * Lists functions by category for the insert function dialog and confirms the dialog on a double
 * click over a function entry.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class InsertFunctionControl : UserControl {
        public InsertFunctionControl(InsertFunctionViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
            edtCategory.ItemsSource = viewModel.GetFunctionCategories();
        }
        /// <summary>
        /// A double click confirms only when it lands on a text Run or inside a ListBoxEditItem, so
        /// double clicks on other parts of the list are ignored. The hosting CustomDXDialog then
        /// closes with a true result.
        /// </summary>
        void functionsList_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            object item = e.OriginalSource;
            if(!(item is Run) && LayoutHelper.FindParentObject<DevExpress.Garsator.Editors.ListBoxEditItem>((DependencyObject)item) == null)
                return;
            CustomDXDialog parent = Parent as CustomDXDialog;
            if (parent != null) {
                parent.DialogResult = true;
                parent.Close();
            }
        }
    }
}
