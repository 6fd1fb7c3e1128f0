/*
 * Declares how source lists and items are taken from a tree view, a node or a data object, and
 * names three tree derivation modes.
 */
using System.Collections;
using DevExpress.Garsator.Grid;
namespace DevExpress.Garsator.Core.DragDrop.Native {
	interface INodeSourceAdapter {
		IList ExtractSource(TreeListView view);
		IList ExtractSource(TreeListNode node);
		object GetSourceItemFromNode(TreeListNode node);
		object GetSourceItemFromData(object data, TreeListView view);
	}
	internal enum DragDropTreeDerivationMode {
		SelfReference,
		Hierarchical,
		Unbound,
	}
}
