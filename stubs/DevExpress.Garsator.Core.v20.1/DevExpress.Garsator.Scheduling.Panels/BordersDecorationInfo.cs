// Stand-in for the scheduler's borders decoration info, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class BordersDecorationInfo {
	}
}
