// Stand-in for the control suite's tree list node changed event arguments (absent framework).
using System;
using DevExpress.Garsator.Grid.TreeList;

namespace DevExpress.Garsator.Grid {
	public class TreeListNodeChangedEventArgs : EventArgs {
		public TreeListNode Node { get; }
		public NodeChangeType ChangeType { get; }
	}
}
