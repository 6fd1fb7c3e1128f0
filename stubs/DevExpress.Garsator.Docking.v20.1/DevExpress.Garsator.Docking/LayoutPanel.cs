// Stand-in for the control suite's docking layout panel (absent framework).
namespace DevExpress.Garsator.Docking {
    public class LayoutPanel : System.Windows.Controls.HeaderedContentControl {
        public object Caption { get; set; }
    }
}
