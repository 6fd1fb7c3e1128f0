// Stand-in for the control suite's parameter (absent framework).
namespace DevExpress.XtraReports.Parameters {
    public class Parameter {
        public object MultiValue { get; set; }
        public object Type { get; set; }
        public static object Name { get; set; }
        public static object Value { get; set; }
    }
}
