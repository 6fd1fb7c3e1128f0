// Stand-in for the rich-text engine's shading info (absent framework).
namespace DevExpress.IxriVik.Model {
    public class ShadingInfo {
        public System.Drawing.Color CalculateActualColor(DocumentModel documentModel) {
            return default;
        }
    }
}
