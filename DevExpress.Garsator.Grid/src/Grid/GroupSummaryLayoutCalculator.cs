/*
 * Decides whether a column is the first one in a group summary row, so that layout code can trim
 * its width. A banded column counts as first when every band up its parent chain has visible index
 * 0 and the column leads its band row. An unbanded column is compared with the first fixed-left
 * column, or with the first unfixed column when no columns are fixed left.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Data.Summary;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Data.Extensions;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Grid.Native;
namespace DevExpress.Garsator.Grid {
	static class GroupSummaryLayoutCalculator {
		internal static bool IsFirstColumn(ColumnBase column, RowData rowData) {
			if(column.ParentBand != null) {
                if(rowData.View == null || rowData.View.DataControl == null || rowData.View.DataControl.BandsLayoutCore == null)
                    return false;
                if (IsFirstBand(column.ParentBand) && column.BandRow != null && column.BandRow.Columns[0] == column)
                    return true;
            } else {
                IList<ColumnBase> ownedColumns = GetOwnedColumns(column, rowData);
                return ownedColumns != null && ownedColumns.Count > 0 && ownedColumns[0] == column;
            }
            return false;
        }
        private static bool IsFirstBand(BandBase band) {
            // Walks up the parent bands, and any band not at visible index 0 fails the test.
            while(band != null) {
                if(band.ActualVisibleIndex != 0)
                    return false;
                band = band.ParentBand;
            }
            return true;
        }
        static IList<ColumnBase> GetOwnedColumns(ColumnBase column, RowData rowData) {
            if(rowData == null || rowData.VisualDataTreeBuilder == null) return null;
            // Fixed-left columns take precedence when there is at least one; otherwise the unfixed
            // list is used.
            IList<ColumnBase> ownedColumns = rowData.VisualDataTreeBuilder.GetFixedLeftColumns();
            if(ownedColumns != null && ownedColumns.Count > 0)
                return ownedColumns;
            return rowData.VisualDataTreeBuilder.GetFixedNoneColumns();
        }
		/// <summary>
		/// Unlike IsFirstColumn, this falls back to the view's first viewport-visible column. With
		/// checkFirstBand set, it also rejects a column whose band is not first.
		/// </summary>
		internal static bool IsFirstVisibleColumn(ColumnBase column, RowData rowData, bool checkFirstBand = false) {
			if(column == null || column.View == null || rowData == null || rowData.VisualDataTreeBuilder == null) return false;
			ITableView view = column.View as ITableView;
			IList<ColumnBase> ownedColumns = rowData.VisualDataTreeBuilder.GetFixedLeftColumns();
			if(ownedColumns != null && ownedColumns.Count > 0) {
				return column == ownedColumns[0];
			} else {
				if(view == null || view.ViewportVisibleColumns == null || view.ViewportVisibleColumns.Count == 0) return false;
				if(checkFirstBand) {
					if(column.ParentBand != null && !IsFirstBand(column.ParentBand)) return false;
				}
				return column == view.ViewportVisibleColumns[0];
			}
		}
	}
}
