// Stand-in for the control suite's split button (absent framework).
namespace DevExpress.Garsator.Core {
    public class SplitButton : System.Windows.Controls.Button {
        public object PopupContent { get; set; }
        public System.Windows.Media.ImageSource Glyph { get; set; }
        public bool IsPopupOpen { get; set; }
    }
}
