// Stand-in for the control suite's excel data source (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class ExcelDataSource {
    }
}
