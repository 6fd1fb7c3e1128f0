// Stand-in for the control suite's rich-text preview control (absent framework).
using DevExpress.IxriVik.Forms;
namespace DevExpress.Garsator.RichEdit.UI {
    public class PreviewRichEditControl : RichEditControl {
        public TableStyleFormController Controller { get; set; }
    }
}
