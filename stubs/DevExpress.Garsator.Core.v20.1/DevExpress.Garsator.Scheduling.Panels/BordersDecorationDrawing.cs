// Stand-in for the scheduler's borders decoration drawing, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class BordersDecorationDrawing {
	}
}
