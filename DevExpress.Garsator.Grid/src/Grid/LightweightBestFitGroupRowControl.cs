/*
 * Measures a group row for best-fit column sizing. It wraps a BestFitGroupRowControl that is built
 * from the stored row data, the summary data and the first-column flag. Changes from SetRowData,
 * IsFirstColumn or SummaryData take effect only when UpdateContent runs again, either directly or
 * on template application.
 */
using System;
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public class LightweightBestFitGroupRowControl : BestFitControlBase, IBestFitGroupRow {
		GroupRowData rowData;
		public LightweightBestFitGroupRowControl(DataViewBase view, ColumnBase column) : base(view, column) {
		}
		public bool IsFirstColumn { get; set; }
		public GridGroupSummaryColumnData SummaryData { get; set; }
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			UpdateContent();
		}
		public void SetRowData(GroupRowData rowData) {
			this.rowData = rowData;
		}
		protected override Size MeasureOverride(Size constraint) {
			Size res = base.MeasureOverride(constraint);
			// In the first column, the group value presenter is refreshed and measurement is
			// repeated, so the width reflects the refreshed value.
			if(IsFirstColumn && Content is BestFitGroupRowControl) {
				((BestFitGroupRowControl)Content).UpdateGroupValuePresenterContent();
				res = base.MeasureOverride(constraint);
			}
			if(Column != null && Column.View is TableView && IsFirstColumn && Content is BestFitGroupRowControl){
				// Subtracts the header indents and the null-data delta, and the result never drops
				// below zero. Example: width 120, indents 30 and delta 5 give 85. Every other case
				// adds one unit.
				res.Width = Math.Max(res.Width - Math.Min(res.Width, ((TableView)Column.View).ViewInfo.GetHeaderIndentsWidth(Column, true) + ((BestFitGroupRowControl)Content).NullDataDelta()), 0);
			}
			else 
				res.Width++;
			return res;
		}
		public void UpdateContent() {
			Content = new BestFitGroupRowControl(rowData, SummaryData, IsFirstColumn, Column);
		}
	}
}
