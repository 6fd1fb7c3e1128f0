// Stand-in for the scheduler's brush provider that combines a default and a custom provider (absent framework).
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Scheduling.Common;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// This stub ignores both providers passed to the constructor, and every getter returns null
	/// whatever resource or element it gets, unlike the scheduler's composite provider, which
	/// returns brushes from the providers it was given.
	/// </summary>
	public class CompositeBrushProvider : IBrushProvider {
		public CompositeBrushProvider(IBrushProvider defaultProvider, IBrushProvider provider) { }
		public Brush GetDarkCellBackground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetLightCellBackground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetDarkCellDarkBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetLightCellDarkBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetDarkCellLightBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetLightCellLightBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetCellSelectionBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetCellTodayHighlightBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetCellForegroundBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetHeaderForeground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetHeaderTodayForeground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetHeaderBackground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetHeaderTodayBackground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetHeaderBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetHeaderTodayBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonNormalForeground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonNormalBackground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonNormalBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonHoverForeground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonHoverBackground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonHoverBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonPressedForeground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonPressedBackground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonPressedBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonDisabledBackground(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonDisabledBorderBrush(ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetLabelBrush(AppointmentItem appointment, AppointmentLabelItem label, ResourceItem resource, FrameworkElement element) { return default; }
		public Brush GetNavigationButtonNormalForeground(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonNormalBackground(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonNormalBorderBrush(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonHoverForeground(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonHoverBackground(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonHoverBorderBrush(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonPressedForeground(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonPressedBackground(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonPressedBorderBrush(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonDisabledBackground(object resource, DependencyObject element) { return default; }
		public Brush GetNavigationButtonDisabledBorderBrush(object resource, DependencyObject element) { return default; }
		public Brush GetHeaderTodayForeground(object resource, DependencyObject element) { return default; }
		public Brush GetHeaderForeground(object resource, DependencyObject element) { return default; }
		public Brush GetHeaderTodayBackground(object resource, DependencyObject element) { return default; }
		public Brush GetHeaderBackground(object resource, DependencyObject element) { return default; }
		public Brush GetHeaderTodayBorderBrush(object resource, DependencyObject element) { return default; }
		public Brush GetHeaderBorderBrush(object resource, DependencyObject element) { return default; }
		public Brush GetCellForegroundBrush(object resource, DependencyObject element) { return default; }
	}
}
