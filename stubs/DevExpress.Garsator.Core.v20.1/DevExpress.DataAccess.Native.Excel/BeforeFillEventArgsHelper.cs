// Stand-in for the control suite's helper that builds spreadsheet fill arguments (absent framework).
using DevExpress.DataAccess.Excel;

namespace DevExpress.DataAccess.Native.Excel {
    public static class BeforeFillEventArgsHelper {
        public static ExcelDataSourceBeforeFillEventArgs CreateBeforeFillArgs(ExcelDataSource dataSource) { return default; }
    }
}
