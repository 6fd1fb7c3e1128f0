/*
 * Holds the static dependency-property identifiers for the provider's brush settings. There are 27
 * Default identifiers, whose properties carry Brush values, and 27 Resource identifiers, whose
 * properties carry IBrushTransform values, one of each per BrushId name. The fields are static
 * readonly and receive their values through out arguments in the static constructor. Apart from a
 * field initializer, that constructor is the only place C# lets such fields be written. The CLR
 * wrapper properties pass these identifiers to GetValue and SetValue, so each wrapper reads and
 * writes only through its own field.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Common {
	public abstract partial class BrushProviderBase {
		/// <summary>
		/// Each field is null until the static constructor has run. C# runs that constructor before
		/// any static field of the class is first read from outside and before any instance is
		/// created, so callers outside the class never observe the null.
		/// </summary>
		public static readonly DependencyProperty DefaultHeaderForegroundProperty;
		public static readonly DependencyProperty DefaultHeaderBackgroundProperty;
		public static readonly DependencyProperty DefaultHeaderBorderBrushProperty;
		public static readonly DependencyProperty DefaultHeaderTodayForegroundProperty;
		public static readonly DependencyProperty DefaultHeaderTodayBackgroundProperty;
		public static readonly DependencyProperty DefaultHeaderTodayBorderBrushProperty;
		public static readonly DependencyProperty DefaultNavigationButtonNormalForegroundProperty;
		public static readonly DependencyProperty DefaultNavigationButtonNormalBackgroundProperty;
		public static readonly DependencyProperty DefaultNavigationButtonNormalBorderBrushProperty;
		public static readonly DependencyProperty DefaultNavigationButtonHoverForegroundProperty;
		public static readonly DependencyProperty DefaultNavigationButtonHoverBackgroundProperty;
		public static readonly DependencyProperty DefaultNavigationButtonHoverBorderBrushProperty;
		public static readonly DependencyProperty DefaultNavigationButtonPressedForegroundProperty;
		public static readonly DependencyProperty DefaultNavigationButtonPressedBackgroundProperty;
		public static readonly DependencyProperty DefaultNavigationButtonPressedBorderBrushProperty;
		public static readonly DependencyProperty DefaultNavigationButtonDisabledBackgroundProperty;
		public static readonly DependencyProperty DefaultNavigationButtonDisabledBorderBrushProperty;
		public static readonly DependencyProperty DefaultLightCellBackgroundProperty;
		public static readonly DependencyProperty DefaultLightCellLightBorderBrushProperty;
		public static readonly DependencyProperty DefaultLightCellDarkBorderBrushProperty;
		public static readonly DependencyProperty DefaultDarkCellBackgroundProperty;
		public static readonly DependencyProperty DefaultDarkCellLightBorderBrushProperty;
		public static readonly DependencyProperty DefaultDarkCellDarkBorderBrushProperty;
		/// <summary>
		/// Declared after DefaultDarkCellDarkBorderBrushProperty and before the three Cell
		/// identifiers. This matches the order of the Register calls but not BrushId, where
		/// LabelBrush comes last.
		/// </summary>
		public static readonly DependencyProperty DefaultLabelBrushProperty;
		public static readonly DependencyProperty DefaultCellSelectionBrushProperty;
		public static readonly DependencyProperty DefaultCellTodayHighlightBrushProperty;
		public static readonly DependencyProperty DefaultCellForegroundBrushProperty;
		/// <summary>
		/// The Resource identifiers mirror the Default list name for name and in the same order. A
		/// brush slot added to one list needs its counterpart here, plus a wrapper property and a
		/// Register call in the static constructor.
		/// </summary>
		public static readonly DependencyProperty ResourceHeaderForegroundProperty;
		public static readonly DependencyProperty ResourceHeaderBackgroundProperty;
		public static readonly DependencyProperty ResourceHeaderBorderBrushProperty;
		public static readonly DependencyProperty ResourceHeaderTodayForegroundProperty;
		public static readonly DependencyProperty ResourceHeaderTodayBackgroundProperty;
		public static readonly DependencyProperty ResourceHeaderTodayBorderBrushProperty;
		public static readonly DependencyProperty ResourceNavigationButtonNormalForegroundProperty;
		public static readonly DependencyProperty ResourceNavigationButtonNormalBackgroundProperty;
		public static readonly DependencyProperty ResourceNavigationButtonNormalBorderBrushProperty;
		public static readonly DependencyProperty ResourceNavigationButtonHoverForegroundProperty;
		public static readonly DependencyProperty ResourceNavigationButtonHoverBackgroundProperty;
		public static readonly DependencyProperty ResourceNavigationButtonHoverBorderBrushProperty;
		public static readonly DependencyProperty ResourceNavigationButtonPressedForegroundProperty;
		public static readonly DependencyProperty ResourceNavigationButtonPressedBackgroundProperty;
		public static readonly DependencyProperty ResourceNavigationButtonPressedBorderBrushProperty;
		public static readonly DependencyProperty ResourceNavigationButtonDisabledBackgroundProperty;
		public static readonly DependencyProperty ResourceNavigationButtonDisabledBorderBrushProperty;
		public static readonly DependencyProperty ResourceLightCellBackgroundProperty;
		public static readonly DependencyProperty ResourceLightCellLightBorderBrushProperty;
		public static readonly DependencyProperty ResourceLightCellDarkBorderBrushProperty;
		public static readonly DependencyProperty ResourceDarkCellBackgroundProperty;
		public static readonly DependencyProperty ResourceDarkCellLightBorderBrushProperty;
		public static readonly DependencyProperty ResourceDarkCellDarkBorderBrushProperty;
		/// <summary>
		/// Sits in the same mid-list position as DefaultLabelBrushProperty, so the two halves stay
		/// aligned when compared line by line.
		/// </summary>
		public static readonly DependencyProperty ResourceLabelBrushProperty;
		public static readonly DependencyProperty ResourceCellSelectionBrushProperty;
		public static readonly DependencyProperty ResourceCellTodayHighlightBrushProperty;
		/// <summary>
		/// Last identifier; the static constructor's Register chain likewise ends with this field.
		/// </summary>
		public static readonly DependencyProperty ResourceCellForegroundBrushProperty;
	}
}
