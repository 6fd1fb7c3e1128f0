// Stand-in for the control suite's tree list node event arguments (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
	public class TreeListNodeEventArgs : EventArgs {
		public TreeListNode Node { get; }
	}
}
