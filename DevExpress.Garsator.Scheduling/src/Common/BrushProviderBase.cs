/*
 * Declares the provider as an abstract DependencyObject and registers all 54 of its dependency
 * properties in the static constructor. Registration fills the static readonly identifier fields
 * that the CLR wrapper properties read and write through. It runs once per application domain,
 * before the first instance is created or any static field is read, so every derived provider
 * shares the same identifiers. Derived classes create instances through the protected constructor
 * and inherit both the Default Brush properties and the Resource IBrushTransform properties.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Common {
	public abstract partial class BrushProviderBase : DependencyObject {
		/// <summary>
		/// A static constructor is needed because the out arguments below write static readonly
		/// fields, which C# allows only here or in a field initializer. If any Register call
		/// throws, the type initializer fails, and every later use of BrushProviderBase raises
		/// TypeInitializationException.
		/// </summary>
		static BrushProviderBase() {
			// New starts a fluent chain in which each Register call returns the registrator for
			// the next call. Each call names a wrapper property through a lambda, writes the new
			// identifier into the matching field through out, and passes null as the default
			// value, so every brush and transform reads as null until set. The lambda and the out
			// field must name the same property. The calls run in list order: the 27 Default
			// properties first, then the 27 Resource ones.
			DependencyPropertyRegistrator<BrushProviderBase>.New()
				.Register(d => d.DefaultHeaderForeground, out DefaultHeaderForegroundProperty, null)
				.Register(d => d.DefaultHeaderBackground, out DefaultHeaderBackgroundProperty, null)
				.Register(d => d.DefaultHeaderBorderBrush, out DefaultHeaderBorderBrushProperty, null)
				.Register(d => d.DefaultHeaderTodayForeground, out DefaultHeaderTodayForegroundProperty, null)
				.Register(d => d.DefaultHeaderTodayBackground, out DefaultHeaderTodayBackgroundProperty, null)
				.Register(d => d.DefaultHeaderTodayBorderBrush, out DefaultHeaderTodayBorderBrushProperty, null)
				.Register(d => d.DefaultNavigationButtonNormalForeground, out DefaultNavigationButtonNormalForegroundProperty, null)
				.Register(d => d.DefaultNavigationButtonNormalBackground, out DefaultNavigationButtonNormalBackgroundProperty, null)
				.Register(d => d.DefaultNavigationButtonNormalBorderBrush, out DefaultNavigationButtonNormalBorderBrushProperty, null)
				.Register(d => d.DefaultNavigationButtonHoverForeground, out DefaultNavigationButtonHoverForegroundProperty, null)
				.Register(d => d.DefaultNavigationButtonHoverBackground, out DefaultNavigationButtonHoverBackgroundProperty, null)
				.Register(d => d.DefaultNavigationButtonHoverBorderBrush, out DefaultNavigationButtonHoverBorderBrushProperty, null)
				.Register(d => d.DefaultNavigationButtonPressedForeground, out DefaultNavigationButtonPressedForegroundProperty, null)
				.Register(d => d.DefaultNavigationButtonPressedBackground, out DefaultNavigationButtonPressedBackgroundProperty, null)
				.Register(d => d.DefaultNavigationButtonPressedBorderBrush, out DefaultNavigationButtonPressedBorderBrushProperty, null)
				.Register(d => d.DefaultNavigationButtonDisabledBackground, out DefaultNavigationButtonDisabledBackgroundProperty, null)
				.Register(d => d.DefaultNavigationButtonDisabledBorderBrush, out DefaultNavigationButtonDisabledBorderBrushProperty, null)
				.Register(d => d.DefaultLightCellBackground, out DefaultLightCellBackgroundProperty, null)
				.Register(d => d.DefaultLightCellLightBorderBrush, out DefaultLightCellLightBorderBrushProperty, null)
				.Register(d => d.DefaultLightCellDarkBorderBrush, out DefaultLightCellDarkBorderBrushProperty, null)
				.Register(d => d.DefaultDarkCellBackground, out DefaultDarkCellBackgroundProperty, null)
				.Register(d => d.DefaultDarkCellLightBorderBrush, out DefaultDarkCellLightBorderBrushProperty, null)
				.Register(d => d.DefaultDarkCellDarkBorderBrush, out DefaultDarkCellDarkBorderBrushProperty, null)
				.Register(d => d.DefaultLabelBrush, out DefaultLabelBrushProperty, null)
				.Register(d => d.DefaultCellSelectionBrush, out DefaultCellSelectionBrushProperty, null)
				.Register(d => d.DefaultCellTodayHighlightBrush, out DefaultCellTodayHighlightBrushProperty, null)
				.Register(d => d.DefaultCellForegroundBrush, out DefaultCellForegroundBrushProperty, null)
				.Register(d => d.ResourceHeaderForeground, out ResourceHeaderForegroundProperty, null)
				.Register(d => d.ResourceHeaderBackground, out ResourceHeaderBackgroundProperty, null)
				.Register(d => d.ResourceHeaderBorderBrush, out ResourceHeaderBorderBrushProperty, null)
				.Register(d => d.ResourceHeaderTodayForeground, out ResourceHeaderTodayForegroundProperty, null)
				.Register(d => d.ResourceHeaderTodayBackground, out ResourceHeaderTodayBackgroundProperty, null)
				.Register(d => d.ResourceHeaderTodayBorderBrush, out ResourceHeaderTodayBorderBrushProperty, null)
				.Register(d => d.ResourceNavigationButtonNormalForeground, out ResourceNavigationButtonNormalForegroundProperty, null)
				.Register(d => d.ResourceNavigationButtonNormalBackground, out ResourceNavigationButtonNormalBackgroundProperty, null)
				.Register(d => d.ResourceNavigationButtonNormalBorderBrush, out ResourceNavigationButtonNormalBorderBrushProperty, null)
				.Register(d => d.ResourceNavigationButtonHoverForeground, out ResourceNavigationButtonHoverForegroundProperty, null)
				.Register(d => d.ResourceNavigationButtonHoverBackground, out ResourceNavigationButtonHoverBackgroundProperty, null)
				.Register(d => d.ResourceNavigationButtonHoverBorderBrush, out ResourceNavigationButtonHoverBorderBrushProperty, null)
				.Register(d => d.ResourceNavigationButtonPressedForeground, out ResourceNavigationButtonPressedForegroundProperty, null)
				.Register(d => d.ResourceNavigationButtonPressedBackground, out ResourceNavigationButtonPressedBackgroundProperty, null)
				.Register(d => d.ResourceNavigationButtonPressedBorderBrush, out ResourceNavigationButtonPressedBorderBrushProperty, null)
				.Register(d => d.ResourceNavigationButtonDisabledBackground, out ResourceNavigationButtonDisabledBackgroundProperty, null)
				.Register(d => d.ResourceNavigationButtonDisabledBorderBrush, out ResourceNavigationButtonDisabledBorderBrushProperty, null)
				.Register(d => d.ResourceLightCellBackground, out ResourceLightCellBackgroundProperty, null)
				.Register(d => d.ResourceLightCellLightBorderBrush, out ResourceLightCellLightBorderBrushProperty, null)
				.Register(d => d.ResourceLightCellDarkBorderBrush, out ResourceLightCellDarkBorderBrushProperty, null)
				.Register(d => d.ResourceDarkCellBackground, out ResourceDarkCellBackgroundProperty, null)
				.Register(d => d.ResourceDarkCellLightBorderBrush, out ResourceDarkCellLightBorderBrushProperty, null)
				.Register(d => d.ResourceDarkCellDarkBorderBrush, out ResourceDarkCellDarkBorderBrushProperty, null)
				.Register(d => d.ResourceLabelBrush, out ResourceLabelBrushProperty, null)
				.Register(d => d.ResourceCellSelectionBrush, out ResourceCellSelectionBrushProperty, null)
				.Register(d => d.ResourceCellTodayHighlightBrush, out ResourceCellTodayHighlightBrushProperty, null)
				.Register(d => d.ResourceCellForegroundBrush, out ResourceCellForegroundBrushProperty, null);
		}
		/// <summary>
		/// Protected and empty: the class is abstract, so only derived providers call this
		/// constructor. All per-type setup has already happened in the static constructor, and
		/// every property of a new instance starts at the registered null default.
		/// </summary>
		protected BrushProviderBase() {
		}
	}
}
