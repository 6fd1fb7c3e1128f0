// Stand-in for the control suite's safe process service contract (absent framework).
namespace DevExpress.Data.Utils {
    public interface ISafeProcessService {
        bool TryStart(string fileName, string arguments = null, System.Action<System.Diagnostics.ProcessStartInfo> setup = null);
    }
}
