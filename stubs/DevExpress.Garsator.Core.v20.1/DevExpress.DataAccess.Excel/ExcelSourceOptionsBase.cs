// Stand-in for the control suite's excel source options base (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class ExcelSourceOptionsBase {
        public bool SkipEmptyRows { get; set; }
        public bool UseFirstRowAsHeader { get; set; }
    }
}
