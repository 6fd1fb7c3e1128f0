// Stand-in for the control suite's excel data source (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class ExcelDataSource {
        public ExcelSourceOptionsBase SourceOptions { get; set; }
        public System.IO.Stream Stream { get; set; }
        public string? FileName { get; set; }
        public System.Collections.Generic.List<FieldInfo> Schema { get; set; }
        public object GetService(object arg0) { return default; }
    }
}
