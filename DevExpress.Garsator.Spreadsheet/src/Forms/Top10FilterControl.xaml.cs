/*
 * Binds a Top10FilterViewModel as the data context and sets up its order and type combo boxes from
 * the model's data sources.
 */
using DevExpress.Office.Internal;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
	public partial class Top10FilterControl : UserControl
	{
		public Top10FilterControl(Top10FilterViewModel viewModel)
		{
			InitializeComponent();
			this.DataContext = viewModel;
			PrepareComboBox(this.edtOrder, viewModel.OrderDataSource);
			PrepareComboBox(this.edtType, viewModel.TypeDataSource);
		}
		void PrepareComboBox(ComboBoxEdit comboBox, IEnumerable<Object> dataSource)
		{
			// Sizes the box to fit its items, then shows each item's Text and binds its Value, so
			// every item needs both properties.
			WidthMeasurer.SetDesiredWidth(comboBox, dataSource);
			comboBox.DisplayMember = "Text";
			comboBox.ValueMember = "Value";
		}
	}
}
