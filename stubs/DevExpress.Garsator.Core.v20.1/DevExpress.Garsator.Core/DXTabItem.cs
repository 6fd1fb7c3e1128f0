// Stand-in for the control suite's tab item (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class DXTabItem : TabItem {
    }
}
