// Stand-in for the control suite's parameter (absent framework).
namespace DevExpress.XtraReports.Parameters {
    public class Parameter {
    }
}
