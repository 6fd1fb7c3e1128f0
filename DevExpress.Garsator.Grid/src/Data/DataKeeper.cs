/*
 * Keeps grid row state, namely collapsed rows and attached detail containers, across a data
 * refresh by plugging extra keepers into the data controller's selection-saving process. The
 * detail keepers cache every container they save and remove a container from the cache when it is
 * restored to a row. After a restore they detach whatever is still cached.
 * GarsatorNewListSourceRowKeeper runs the collapsed-rows keeper and then the detail keeper before
 * the base selection on each save, restore and clear.
 */
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Data.Selection;

namespace DevExpress.Garsator.Data {
	public class RowStateCollection : SelectedRowsCollection {
		public RowStateCollection(RowStateController selectionController) : base(selectionController) { }
		/// <summary>
		/// The empty body means changes to this collection skip whatever the base class does on a
		/// selection change.
		/// </summary>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
		}
	}
	public class DetailInfoKeeper : CollapsedRowsKeeper {
		List<object> cache = new List<object>();
		public DetailInfoKeeper(DataController controller, bool allowKeepSelection) : base(controller, allowKeepSelection) {}
		protected override RowStateCollection RowStateCollection {
			get { return RowStateController.DetailInfoCollection; }
		}
		protected override void SaveRowCore(int controllerRow, object selectedObject) {
			base.SaveRowCore(controllerRow, selectedObject);
			// Null objects still go through the base save but never enter the cache.
			if(selectedObject == null) return;
			cache.Add(selectedObject);
		}
		protected override void RestoreCore(object row, int level, object value) {
			base.RestoreCore(row, level, value);
			// A container stays cached only if its row did not come back marked, and cached
			// containers are treated as orphans.
			if(RowStateCollection.GetRowSelected(GetRowHandleByObject(row)))
				cache.Remove(value);
		}
		public override void RestoreCore(bool clear) {
			// The base restore runs first so that restored containers have already left the cache.
			// For example, three saved and two restored leaves one container to detach.
			base.RestoreCore(clear);
			foreach(Grid.Native.RowDetailContainer element in cache) {
				element.RemoveFromDetailClones();
				element.Detach();
			}
			// Clearing the cache stops one cycle's leftovers from being detached again in the next
			// cycle.
			cache.Clear();
		}
	}
	public class GarsatorNewListSourceRowKeeper: NewListSourceRowKeeper {
		NewDetailInfoKeeper detailInfoKeeper;
		NewCollapsedRowsKeeper collapsedRowsKeeper;
		public GarsatorNewListSourceRowKeeper(DataController controller, ExpandedGroupKeeper groupsKeeper, SelectionKeeper selectionKeeper, NewCollapsedRowsKeeper collapsedRowsKeeper, NewDetailInfoKeeper detailInfoKeeper) : base(controller, groupsKeeper, selectionKeeper) {
			this.collapsedRowsKeeper = collapsedRowsKeeper;
			this.detailInfoKeeper = detailInfoKeeper;
		}
		protected override void ClearSelection() {
			collapsedRowsKeeper.Clear();
			detailInfoKeeper.Clear();
			base.ClearSelection();
		}
		protected override void RestoreSelection() {
			collapsedRowsKeeper.Restore();
			detailInfoKeeper.Restore();
			base.RestoreSelection();
		}
		protected override bool HasSelection {
			// A restore pass is needed if any of the three keepers holds state, not just the base
			// selection.
			get { return base.HasSelection || collapsedRowsKeeper.HasSelection || detailInfoKeeper.HasSelection; }
		}
		protected override void SaveSelection() {
			collapsedRowsKeeper.Save();
			detailInfoKeeper.Save();
			base.SaveSelection();
		}
	}	
	public class NewCollapsedRowsKeeper : SelectionKeeperBase {
		public NewCollapsedRowsKeeper(DataController controller) : base(controller) { }
		protected RowStateController RowStateController {
			// Assumes the controller's selection is a RowStateController; otherwise this returns
			// null.
			get { return Controller.Selection as RowStateController; }
		}
		protected override SelectedRowsCollection SelectedRows {
			get { return RowStateController.CollapsedRows; }
		}
		protected override int SelectionCount {
			get { return SelectedRows.Count; }
		}
		public override bool AllowKeepSelection { 
			get { return true; }
		}
		protected override void RestoreDataRowCore(int controllerRow, int listIndex, object selectionObject) {
			// Marks the row at its new controller position with the same saved object.
			SelectedRows.SetRowSelected(controllerRow, true, selectionObject);
		}
	}
	public class NewDetailInfoKeeper : NewCollapsedRowsKeeper {
		List<object> cache = new List<object>();
		public NewDetailInfoKeeper(DataController controller) : base(controller) {}
		protected override SelectedRowsCollection SelectedRows {
			get { return RowStateController.DetailInfoCollection; }
		}
		protected override void SaveDataRow(ref SelectedRowInfo info, int listIndex, object selectedObject) {
			base.SaveDataRow(ref info, listIndex, selectedObject);
			cache.Add(selectedObject);
		}
		protected override void RestoreDataRowCore(int controllerRow, int listIndex, object selectionObject) {
			// A container is reattached only if its Row still matches the row now at that list
			// index. A mismatched container stays cached and is detached in OnRestoreEnd.
			if(((Grid.Native.RowDetailContainer)selectionObject).Row != Controller.GetRowByListSourceIndex(listIndex)) return;
			base.RestoreDataRowCore(controllerRow, listIndex, selectionObject);
			cache.Remove(selectionObject);
		}
		protected override void OnRestoreEnd() {
			// By this point every container that was reattached has been removed from the cache.
			base.OnRestoreEnd();
			foreach(Grid.Native.RowDetailContainer element in cache) {
				element.RemoveFromDetailClones();
				element.Detach();
			}
			cache.Clear();
		}
	}
}
