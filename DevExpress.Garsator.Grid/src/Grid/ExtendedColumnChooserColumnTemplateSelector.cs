/*
 * Picks the band header template for chooser cells whose row is a chooser entry wrapping a band,
 * and the column header template for every other cell of that type.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid {
	public class ExtendedColumnChooserColumnTemplateSelector : DataTemplateSelector {
		public DataTemplate ColumnHeaderTemplate { get; set; }
		public DataTemplate BandHeaderTemplate { get; set; }
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			EditGridCellData cellData = item as EditGridCellData;
			// Items that are not edit grid cell data get no template at all.
			if(cellData == null) return null;
			ExtendedColumnChooserColumn column = cellData.RowData.Row as ExtendedColumnChooserColumn;
			if (column != null && column.Source is BandBase) return BandHeaderTemplate;
			return ColumnHeaderTemplate;
		}
	}
}
