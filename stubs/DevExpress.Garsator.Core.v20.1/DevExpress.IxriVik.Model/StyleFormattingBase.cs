// Stand-in for the rich-text engine's style formatting (absent framework).
namespace DevExpress.IxriVik.Model {
    public class StyleFormattingBase {
        public string StyleId { get; set; }
        public string GetStyleName(DocumentModel documentModel) {
            return default;
        }
        public string GetLocalizedStyleName(DocumentModel documentModel) {
            return default;
        }
        public string GetLocalizedCaption(DocumentModel documentModel) {
            return default;
        }
    }
}
