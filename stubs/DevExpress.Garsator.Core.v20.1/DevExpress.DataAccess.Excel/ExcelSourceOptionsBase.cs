// Stand-in for the control suite's excel source options base (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class ExcelSourceOptionsBase {
        public object SkipEmptyRows { get; set; }
        public object UseFirstRowAsHeader { get; set; }
    }
}
