// Stand-in for the control suite's gallery drop-down menu (absent framework).
namespace DevExpress.Garsator.Bars {
    public class GalleryDropDownPopupMenu : System.Windows.Controls.Primitives.Popup, IPopupControl {
        public Gallery Gallery { get; set; }
        public event System.ComponentModel.CancelEventHandler Opening;
    }
}
