// Stand-in for the control suite's look up value (absent framework).
namespace DevExpress.XtraReports.Parameters {
    public class LookUpValue {
        public bool Value { get; set; }
    }
}
