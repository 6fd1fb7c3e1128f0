// Stand-in for the control suite's chrome state provider base (absent framework).
namespace DevExpress.Garsator.Core {
    public class ChromeStateProviderBase {
    }
}
