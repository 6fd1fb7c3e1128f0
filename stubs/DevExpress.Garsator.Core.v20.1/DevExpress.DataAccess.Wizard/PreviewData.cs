// Stand-in for the control suite's preview data (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public class PreviewData {
        public bool IsRowLimitApplied { get; set; }
        public object Data { get; set; }
    }
}
