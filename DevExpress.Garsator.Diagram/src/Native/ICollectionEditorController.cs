/*
 * Describes what an editor for a diagram item's collection must support. It adds, inserts, moves
 * and removes entries, and walks the editor items with a filter. It can also commit or roll back
 * its transaction, and it exposes its setup, that transaction and the owning item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.Garsator.PropertyGrid;

namespace DevExpress.Garsator.Diagram.Native {
	public interface ICollectionEditorController {
		void Add(object item);
		void Move(int firstIndex, bool moveDown);
		void RemoveAt(int index);
		IEnumerable<IMultiModel> GetCollectionEditorItems();
		void DoWithEditorItems(Action<int> action, Predicate<DevExpress.Diagram.Core.Native.IMultiModel> predicate, bool doInReverseOrder = true, bool breakOnFirstItemFound = false);
		void Commit();
		void RollBack();
		void InitializeModel();
		ITransaction GetEditorTransaction();
		int GeNextEditorItemIndex(int firstIndex, bool getHigherIndex);
		IDiagramItem GetCollectionOwner();
		void Insert(int index, object item);
	}
}
