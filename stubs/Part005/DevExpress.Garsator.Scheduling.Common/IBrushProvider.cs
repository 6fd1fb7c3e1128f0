// Stand-in for the scheduler's brush provider contract (absent framework).
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Common {
	public interface IBrushProvider {
		Brush GetLabelBrush(AppointmentItem appointment, AppointmentLabelItem label, ResourceItem resource, DependencyObject owner);
		Brush GetCellSelectionBrush(ResourceItem resource, DependencyObject owner);
		Brush GetCellTodayHighlightBrush(ResourceItem resource, DependencyObject owner);
		Brush GetDarkCellBackground(ResourceItem resource, DependencyObject owner);
		Brush GetDarkCellDarkBorderBrush(ResourceItem resource, DependencyObject owner);
		Brush GetDarkCellLightBorderBrush(ResourceItem resource, DependencyObject owner);
		Brush GetLightCellBackground(ResourceItem resource, DependencyObject owner);
		Brush GetLightCellDarkBorderBrush(ResourceItem resource, DependencyObject owner);
		Brush GetLightCellLightBorderBrush(ResourceItem resource, DependencyObject owner);
	}
}
