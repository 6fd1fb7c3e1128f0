/*
 * Best-fit measuring control for group footer summaries, built from a view and column through its
 * base class and styled by its own type.
 */
using System.Windows;
using DevExpress.Garsator.Utils;
using DevExpress.Garsator.Core;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	[DXToolboxBrowsable(false)]
	public class BestFitGroupFooterSummaryControl : BestFitControlBase {
		public BestFitGroupFooterSummaryControl(DataViewBase view, ColumnBase column)
			: base(view, column) {
			this.SetDefaultStyleKey(typeof(BestFitGroupFooterSummaryControl));
		}
		/// <summary>
		/// Left empty, so no row data is taken from the view.
		/// </summary>
		protected override void SetRowData(DataViewBase view) {
		}
	}
}
