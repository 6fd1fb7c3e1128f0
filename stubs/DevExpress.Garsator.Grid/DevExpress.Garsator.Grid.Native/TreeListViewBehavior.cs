// Stand-in for the control suite's tree list view behavior (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Grid.Native {
	public class TreeListViewBehavior : TableViewBehavior {
		public bool AllowTreeIndentScrolling { get; }
		public FrameworkElement CreateElement(Func<FrameworkElement> lightweightDelegate, Func<FrameworkElement> elementDelegate, UseLightweightTemplates lightweightTemplates) { return default; }
        public TreeListViewBehavior(TreeListView view) {
        }
        public virtual void MakeColumnVisible(BaseColumn column) {
        }
    }
}
