/*
 * Two pivot-table filter panels bind to their view models and size their combo boxes to fit the
 * view models' item lists. Each constructor loads the markup before it sets the data context and
 * measures widths, so the editors exist before they are sized.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors;
using DevExpress.Office.Internal;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class PivotTableTop10FilterControl : UserControl {
		public PivotTableTop10FilterControl(PivotTableTop10FiltersViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			PrepareComboBoxes(viewModel);
		}
		void PrepareComboBoxes(PivotTableTop10FiltersViewModel viewModel) {
			WidthMeasurer.SetDesiredWidth(edtTopBottom, viewModel.TopBottomList);
			WidthMeasurer.SetDesiredWidth(edtFilterType, viewModel.FilterTypesDataSource);
			WidthMeasurer.SetDesiredWidth(edtDataFieldNames, viewModel.DataFieldNames);
			// Top/bottom items show their Text but store their Value, so the bound selection holds
			// the Value.
			edtTopBottom.DisplayMember = "Text";
			edtTopBottom.ValueMember = "Value";
		}
	}
	public partial class PivotTableValueFilterControl : UserControl {
		public PivotTableValueFilterControl(PivotTableValueFiltersViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			WidthMeasurer.SetDesiredWidth(edtDataFieldNames, viewModel.DataFieldNames);
			WidthMeasurer.SetDesiredWidth(edtFilterType, viewModel.FilterTypesDataSource);
		}
	}
}
