/*
 * Holds either a row handle or a list source index for a grid view. The other value is computed on
 * first read through the view's grid and then cached in the struct.
 */
namespace DevExpress.Garsator.Grid {
	using System;
	public struct DataControllerLazyValuesContainer {
		GridViewBase view;
		Int32? rowHandle;
		Int32? listSourceIndex;
		GridControl Grid => view.Grid;
		public Int32 RowHandle {
			get {
				if(rowHandle == null)
					rowHandle = Grid.GetRowHandleByListIndex(ListSourceIndex);
				return rowHandle.Value;
			}
		}
		public Int32 ListSourceIndex {
			get {
				if(listSourceIndex == null)
					listSourceIndex = RowHandle == int.MinValue ? int.MinValue : Grid.GetListIndexByRowHandle(RowHandle);
				return listSourceIndex.Value;
			}
		}
		public DataControllerLazyValuesContainer(GridViewBase view, Int32? rowHandle, Int32? listSourceIndex) {
			this.view = view;
			// Exactly one of the two must be given, because each getter computes its missing value
			// from the other.
			if((rowHandle.HasValue && listSourceIndex.HasValue) || (!rowHandle.HasValue && !listSourceIndex.HasValue))
				throw new ArgumentException("rowHandle, listSourceIndex");
			this.rowHandle = rowHandle;
			this.listSourceIndex = listSourceIndex;
		}
	}
}
