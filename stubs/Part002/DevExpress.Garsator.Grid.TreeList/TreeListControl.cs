// Stand-in for the control suite's tree list control (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListControl : Control {
        public event System.EventHandler SelectionChanged;
        public object View { get; set; }
        public object GetSelectedRowHandles() { return default; }
    }
}
