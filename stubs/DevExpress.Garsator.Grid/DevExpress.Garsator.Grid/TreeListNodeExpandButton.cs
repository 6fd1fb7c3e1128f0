// Stand-in for the control suite's tree list node expand button (absent framework).
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Grid {
    public class TreeListNodeExpandButton : ToggleButton {
    }
}
