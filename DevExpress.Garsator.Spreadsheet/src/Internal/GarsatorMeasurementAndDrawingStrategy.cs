/*
 * Gives the spreadsheet a WPF font cache manager when the base strategy asks for one. The manager
 * is built from the document model's layout unit converter, CJK correction flag and system font
 * quality setting.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
    using DevExpress.Office.Drawing;
    using DevExpress.XtraSpreadsheet.Drawing;
    using DevExpress.XtraSpreadsheet.Model;
 
    public class GarsatorMeasurementAndDrawingStrategy  : MeasurementAndDrawingStrategy {
        public GarsatorMeasurementAndDrawingStrategy(DocumentModel documentModel) : base(documentModel) {
        }
        public override FontCacheManager CreateFontCacheManager() {
            return new WpfFontCacheManager(DocumentModel.LayoutUnitConverter, DocumentModel.AllowCjkCorrection, DocumentModel.UseSystemFontQuality);
        }
    }
}
