// Stand-in for the control suite's excel schema provider (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class ExcelSchemaProvider {
    }
}
