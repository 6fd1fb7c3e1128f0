// Stand-in for the control suite's current window service (absent framework).
namespace DevExpress.Garsator.Bars {
    public class CurrentWindowService {
    }
}
