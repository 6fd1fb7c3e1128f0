// Stand-in for the control suite's tree list control (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListControl : Control {
    }
}
