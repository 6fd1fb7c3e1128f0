// Stand-in for the control suite's gradient convergence contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface IConvergenceInfo {
        double Left { get; }
        double Right { get; }
        double Top { get; }
        double Bottom { get; }
    }
}
