// Stand-in for the rich-text engine's document properties form parameters (absent framework).
namespace DevExpress.IxriVik.Forms {
    public class DocumentPropertiesFormControllerParameters {
        public IRichEditControl Control { get; set; }
    }
}
