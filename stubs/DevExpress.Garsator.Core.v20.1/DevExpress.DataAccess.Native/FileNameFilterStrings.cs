// Stand-in for the control suite's file dialog filter strings (absent framework).
namespace DevExpress.DataAccess.Native {
    public static class FileNameFilterStrings {
        public static string ExcelCsv { get { return default; } }
        public static string Json { get { return default; } }
    }
}
