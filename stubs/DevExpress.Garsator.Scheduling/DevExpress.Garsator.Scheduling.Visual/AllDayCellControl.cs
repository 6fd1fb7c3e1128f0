// Stand-in for the scheduler's all-day cell control, which the part's sources lack (absent framework).
using System.Windows.Media;
using DevExpress.Garsator.Scheduling.Common;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class AllDayCellControl : CellControl {
		protected override void GetBrushes(IBrushProvider brushProvider, ResourceItem resource, out Brush background, out Brush leftBorderBrush, out Brush bottomBorderBrush) {
			background = default;
			leftBorderBrush = default;
			bottomBorderBrush = default;
		}
	}
}
