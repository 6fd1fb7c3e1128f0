// Stand-in for the control suite's tab control (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class DXTabControl : TabControl {
    }
}
