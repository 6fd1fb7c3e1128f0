// Stand-in for the scheduler's brush provider contract (absent framework).
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Common {
	public interface IBrushProvider {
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
