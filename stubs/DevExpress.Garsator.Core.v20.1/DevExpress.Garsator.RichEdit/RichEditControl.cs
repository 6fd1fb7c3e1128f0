// Stand-in for the control suite's rich-text editor control (absent framework).
using System.Windows.Controls;
using DevExpress.Office;
using DevExpress.IxriVik.Model;
namespace DevExpress.Garsator.RichEdit {
    public class RichEditControl : Control {
        public DocumentModel DocumentModel { get; set; }
        protected internal bool OnMouseWheelCore(OfficeMouseEventArgs e) {
            return default;
        }
        protected internal System.Windows.Forms.MouseButtons ObtainPressedMouseButtons() {
            return default;
        }
        public void ShowTableStyleForm(TableStyle style) {
        }
    }
}
