// Stand-in for the scheduler's rotatable panel base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class RotatablePanelBase {
	}
}
