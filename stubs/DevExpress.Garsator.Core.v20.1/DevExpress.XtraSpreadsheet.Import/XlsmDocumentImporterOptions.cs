// Stand-in for the control suite's document importer options (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public class XlsmDocumentImporterOptions : OpenXmlDocumentImporterOptions {
    }
}
