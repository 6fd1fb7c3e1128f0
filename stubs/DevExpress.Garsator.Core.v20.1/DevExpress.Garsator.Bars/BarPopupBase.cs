// Stand-in for the control suite's bar popup base (absent framework).
namespace DevExpress.Garsator.Bars {
	public class BarPopupBase {
	}
}
