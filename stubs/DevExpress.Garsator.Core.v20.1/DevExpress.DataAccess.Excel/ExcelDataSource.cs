// Stand-in for the control suite's excel data source (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class ExcelDataSource {
        public bool SourceOptions { get; set; }
        public bool Stream { get; set; }
        public string? FileName { get; set; }
        public object Schema { get; set; }
        public object GetService(object arg0) { return default; }
    }
}
