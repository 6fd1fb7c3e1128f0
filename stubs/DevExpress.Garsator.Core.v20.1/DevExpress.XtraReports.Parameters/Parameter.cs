// Stand-in for the control suite's parameter (absent framework).
namespace DevExpress.XtraReports.Parameters {
    public class Parameter {
        public bool MultiValue { get; set; }
        public object Type { get; set; }
        public object Name { get; set; }
        public object Value { get; set; }
    }
}
