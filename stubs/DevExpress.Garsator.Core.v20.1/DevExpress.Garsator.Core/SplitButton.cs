// Stand-in for the control suite's split button (absent framework).
namespace DevExpress.Garsator.Core {
    public class SplitButton : System.Windows.Controls.Button {
        public object PopupContent { get; set; }
    }
}
