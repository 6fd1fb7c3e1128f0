// Stand-in for the scheduler's brush provider contract (absent framework).
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Common {
	public interface IBrushProvider {
		Brush GetDarkCellBackground(ResourceItem resource, FrameworkElement element);
		Brush GetLightCellBackground(ResourceItem resource, FrameworkElement element);
		Brush GetDarkCellDarkBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetLightCellDarkBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetDarkCellLightBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetLightCellLightBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetCellSelectionBrush(ResourceItem resource, FrameworkElement element);
		Brush GetCellTodayHighlightBrush(ResourceItem resource, FrameworkElement element);
		Brush GetCellForegroundBrush(ResourceItem resource, FrameworkElement element);
		Brush GetHeaderForeground(ResourceItem resource, FrameworkElement element);
		Brush GetHeaderTodayForeground(ResourceItem resource, FrameworkElement element);
		Brush GetHeaderBackground(ResourceItem resource, FrameworkElement element);
		Brush GetHeaderTodayBackground(ResourceItem resource, FrameworkElement element);
		Brush GetHeaderBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetHeaderTodayBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonNormalForeground(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonNormalBackground(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonNormalBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonHoverForeground(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonHoverBackground(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonHoverBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonPressedForeground(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonPressedBackground(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonPressedBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonDisabledBackground(ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonDisabledBorderBrush(ResourceItem resource, FrameworkElement element);
		Brush GetLabelBrush(AppointmentItem appointment, AppointmentLabelItem label, ResourceItem resource, FrameworkElement element);
		Brush GetNavigationButtonNormalForeground(object resource, DependencyObject element);
		Brush GetNavigationButtonNormalBackground(object resource, DependencyObject element);
		Brush GetNavigationButtonNormalBorderBrush(object resource, DependencyObject element);
		Brush GetNavigationButtonHoverForeground(object resource, DependencyObject element);
		Brush GetNavigationButtonHoverBackground(object resource, DependencyObject element);
		Brush GetNavigationButtonHoverBorderBrush(object resource, DependencyObject element);
		Brush GetNavigationButtonPressedForeground(object resource, DependencyObject element);
		Brush GetNavigationButtonPressedBackground(object resource, DependencyObject element);
		Brush GetNavigationButtonPressedBorderBrush(object resource, DependencyObject element);
		Brush GetNavigationButtonDisabledBackground(object resource, DependencyObject element);
		Brush GetNavigationButtonDisabledBorderBrush(object resource, DependencyObject element);
		Brush GetHeaderTodayForeground(object resource, DependencyObject element);
		Brush GetHeaderForeground(object resource, DependencyObject element);
		Brush GetHeaderTodayBackground(object resource, DependencyObject element);
		Brush GetHeaderBackground(object resource, DependencyObject element);
		Brush GetHeaderTodayBorderBrush(object resource, DependencyObject element);
		Brush GetHeaderBorderBrush(object resource, DependencyObject element);
		Brush GetCellForegroundBrush(object resource, DependencyObject element);
    }
}
