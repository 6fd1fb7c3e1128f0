// Stand-in for the rich-text engine's table of contents form controller (absent framework).
using DevExpress.Garsator.RichEdit;
namespace DevExpress.IxriVik.Forms {
    public class TableOfContentsFormController {
        public TableOfContentsFormController(RichEditControl control, TOCFormControllerParameters parameters, int width) {
        }
        public int MaxLevelsValue { get; set; }
        public bool ShowPageNumbers { get; set; }
        public bool RightAlignPageNumbers { get; set; }
        public bool UseHyperlinks { get; set; }
        public bool UseLevels { get; set; }
        public void ApplyChanges() {
        }
    }
}
