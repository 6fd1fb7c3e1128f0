// Stand-in for the grid's unbound tree list node source adapter for drag and drop (absent framework).
using System.Collections;
using DevExpress.Garsator.Grid;
namespace DevExpress.Garsator.Core.DragDrop.Native {
	internal class UnboundNodeSourceAdapter : INodeSourceAdapter {
		public IList ExtractSource(TreeListView view) { return default; }
		public IList ExtractSource(TreeListNode node) { return default; }
		public object GetSourceItemFromNode(TreeListNode node) { return default; }
		public object GetSourceItemFromData(object data, TreeListView view) { return default; }
	}
}
