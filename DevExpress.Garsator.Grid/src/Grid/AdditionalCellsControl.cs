/*
 * Two cell containers built on CellsControl: the base passes its row control and both lookup
 * delegates straight to CellsControl and turns cell merging off, and the subclass creates each
 * child as a new-item editor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public class AdditionalCellsControl : CellsControl {
		#region Constructors
		public AdditionalCellsControl(RowControl rowControl, Func<RowData, IList<GridColumnData>> getCellDataFunc, Func<BandsLayoutBase, IList<BandBase>> getBandsFunc)
			: base(rowControl, getCellDataFunc, getBandsFunc) {
		}
		#endregion
		/// <summary>
		/// Fixed at false, so cell merging is off here and in every subclass that does not override
		/// it again.
		/// </summary>
		protected override bool ActualAllowCellMerge { get { return false; } }
	}
	public class NewItemsCellsControl : AdditionalCellsControl {
		#region Constructors
		public NewItemsCellsControl(RowControl rowControl, Func<RowData, IList<GridColumnData>> getCellDataFunc, Func<BandsLayoutBase, IList<BandBase>> getBandsFunc)
			: base(rowControl, getCellDataFunc, getBandsFunc) {
		}
		#endregion
		protected override FrameworkElement CreateChildCore(GridCellData cellData) {
			// Each editor gets the same row data as its cell, and the editor is given this control
			// as its owner.
			return new LightweightNewItemCellEditor(this) { RowData = cellData.RowData };
		}
	}
}
