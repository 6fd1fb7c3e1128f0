// Stand-in for the control suite's excel schema provider (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class ExcelSchemaProvider : DevExpress.DataAccess.Wizard.Services.IExcelSchemaProvider {
        public FieldInfo[] GetSchema(string fileName, System.IO.Stream stream, ExcelDocumentFormat format, ExcelSourceOptionsBase sourceOptions, System.Threading.CancellationToken token) { return default; }
    }
}
