/*
 * Group summary row data for a single column, shown through a plain ContentPresenter. The
 * constructor loads the row's values, then reuses the column's existing summary data or builds and
 * fills new data, and publishes the result through the read-only SummaryData property.
 */
using DevExpress.Garsator.Utils;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Data;

namespace DevExpress.Garsator.Grid {
	public class StandaloneGroupSummaryRowData : GroupSummaryRowData {
		public static readonly DependencyProperty SummaryDataProperty;
		private static readonly DependencyPropertyKey SummaryDataPropertyKey;
		static StandaloneGroupSummaryRowData() {
			// Read-only, so only this class and its subclasses can set the value, through the key.
			SummaryDataPropertyKey = DependencyPropertyManager.RegisterReadOnly("SummaryData", typeof(GridGroupSummaryColumnData),
				typeof(StandaloneGroupSummaryRowData), new FrameworkPropertyMetadata(null));
			SummaryDataProperty = SummaryDataPropertyKey.DependencyProperty;
		}
		public GridGroupSummaryColumnData SummaryData {
			get { return (GridGroupSummaryColumnData)GetValue(SummaryDataProperty); }
			protected set { SetValue(SummaryDataPropertyKey, value); }
		}
		protected override FrameworkElement CreateRowElement() {
			return new ContentPresenter();
		}
		public StandaloneGroupSummaryRowData(DataTreeBuilder treeBuilder, RowHandle rowHandle, ColumnBase column)
			: base(treeBuilder, rowHandle) {
			UpdateSummaryData(column);
		}
		void UpdateSummaryData(ColumnBase column) {
			AssignFrom(RowHandle.Value);
			GridGroupSummaryColumnData data = SafeGetGroupSummaryColumnData(column);
			// When the column has no summary data yet, new data tied to this row is filled in
			// before it is assigned.
			if (data == null) {
				data = new GridGroupSummaryColumnData(this);
				UpdateGridGroupSummaryData(column, data);
			}
			SummaryData = data;
		}
	}
}
