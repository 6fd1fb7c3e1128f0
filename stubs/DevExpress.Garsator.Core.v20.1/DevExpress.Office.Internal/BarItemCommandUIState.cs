// Stand-in for the control suite's bar item command UI state (absent framework).
namespace DevExpress.Office.Internal {
    public class BarItemCommandUIState {
        public BarItemCommandUIState(DevExpress.Garsator.Bars.BarItem item) {
        }
    }
}
