// Stand-in for the control suite's tab item (absent framework).
namespace DevExpress.Garsator.Core {
    public class DXTabItem : System.Windows.Controls.HeaderedContentControl {
    }
}
