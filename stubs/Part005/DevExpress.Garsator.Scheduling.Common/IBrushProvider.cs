// Stand-in for the scheduler's brush provider contract (absent framework).
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Common {
	public interface IBrushProvider {
		Brush GetLightCellDarkBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetDarkCellDarkBorderBrush(ResourceItem resource, FrameworkElement element);
	}
}
