// Stand-in for the control suite's tree list view (absent framework).
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Grid {
	public class TreeListView : Control {
		public ObservableCollection<TreeListNode> Nodes { get; }
		public object RootValue { get; set; }
		public event EventHandler<TreeListNodeChangedEventArgs> NodeChanged;
		public event EventHandler<DragRecordOverEventArgs> DragRecordOver;
		public event EventHandler<TreeListNodeEventArgs> NodeCheckStateChanged;
		public TreeListNode GetNodeByRowHandle(int rowHandle) { return default; }
		public TreeListNode GetNodeByContent(object content) { return default; }
	}
}
