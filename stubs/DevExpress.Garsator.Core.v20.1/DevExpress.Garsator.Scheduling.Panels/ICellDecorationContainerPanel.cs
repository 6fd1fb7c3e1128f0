// Stand-in for the scheduler's cell decoration container panel contract (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface ICellDecorationContainerPanel {
		double ItemVerticalBorderThickness { get; set; }
		double ItemHorizontalBorderThickness { get; set; }
	}
}
