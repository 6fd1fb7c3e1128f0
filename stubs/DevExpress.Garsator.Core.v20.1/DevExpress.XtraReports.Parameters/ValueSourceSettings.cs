// Stand-in for the control suite's parameter value source settings (absent framework).
namespace DevExpress.XtraReports.Parameters {
    public class ValueSourceSettings {
    }
}
