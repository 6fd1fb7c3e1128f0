// Stand-in for the control suite's tree list node image selector (absent framework).
using System.Windows.Media;

namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListNodeImageSelector {
        public virtual ImageSource Select(TreeListRowData rowData) { return default; }
    }
}
