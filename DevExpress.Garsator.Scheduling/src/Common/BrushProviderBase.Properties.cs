/*
 * Exposes each dependency property as a CLR property so providers can be configured from code or
 * XAML. Each getter calls GetValue with its identifier and casts the result, and each setter hands
 * the value to SetValue. No value is kept in an instance field; the dependency property system
 * holds it, whether it came from a local assignment or a binding. The 27 Default properties are
 * typed Brush and the 27 Resource properties are typed IBrushTransform, declared in the same order
 * as the identifier fields.
 */
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Common {
	public abstract partial class BrushProviderBase {
		/// <summary>
		/// GetValue returns object, so the cast turns an unset value into null, because the static
		/// constructor passes null as every default. The cast throws only if the stored value is
		/// not a Brush.
		/// </summary>
		public Brush DefaultHeaderForeground {
			// GetValue and SetValue verify the calling thread, so every accessor here must run on
			// the thread that created the provider.
			get { return (Brush)GetValue(DefaultHeaderForegroundProperty); }
			// The setter does no checking of its own, and SetValue rejects a value of the wrong
			// type with an exception. Assigning null stores a local null rather than removing the
			// local value; ClearValue is what removes it.
			set { SetValue(DefaultHeaderForegroundProperty, value); }
		}
		public Brush DefaultHeaderBackground {
			get { return (Brush)GetValue(DefaultHeaderBackgroundProperty); }
			set { SetValue(DefaultHeaderBackgroundProperty, value); }
		}
		public Brush DefaultHeaderBorderBrush {
			get { return (Brush)GetValue(DefaultHeaderBorderBrushProperty); }
			set { SetValue(DefaultHeaderBorderBrushProperty, value); }
		}
		/// <summary>
		/// The three HeaderToday brushes are separate properties from the plain header brushes.
		/// Nothing in these accessors falls back to a header value when a today value is left
		/// unset.
		/// </summary>
		public Brush DefaultHeaderTodayForeground {
			get { return (Brush)GetValue(DefaultHeaderTodayForegroundProperty); }
			set { SetValue(DefaultHeaderTodayForegroundProperty, value); }
		}
		public Brush DefaultHeaderTodayBackground {
			get { return (Brush)GetValue(DefaultHeaderTodayBackgroundProperty); }
			set { SetValue(DefaultHeaderTodayBackgroundProperty, value); }
		}
		public Brush DefaultHeaderTodayBorderBrush {
			get { return (Brush)GetValue(DefaultHeaderTodayBorderBrushProperty); }
			set { SetValue(DefaultHeaderTodayBorderBrushProperty, value); }
		}
		/// <summary>
		/// Navigation button brushes come in Normal, Hover and Pressed sets of three (foreground,
		/// background, border) and a Disabled set of two.
		/// </summary>
		public Brush DefaultNavigationButtonNormalForeground {
			get { return (Brush)GetValue(DefaultNavigationButtonNormalForegroundProperty); }
			set { SetValue(DefaultNavigationButtonNormalForegroundProperty, value); }
		}
		public Brush DefaultNavigationButtonNormalBackground {
			get { return (Brush)GetValue(DefaultNavigationButtonNormalBackgroundProperty); }
			set { SetValue(DefaultNavigationButtonNormalBackgroundProperty, value); }
		}
		public Brush DefaultNavigationButtonNormalBorderBrush {
			get { return (Brush)GetValue(DefaultNavigationButtonNormalBorderBrushProperty); }
			set { SetValue(DefaultNavigationButtonNormalBorderBrushProperty, value); }
		}
		public Brush DefaultNavigationButtonHoverForeground {
			get { return (Brush)GetValue(DefaultNavigationButtonHoverForegroundProperty); }
			set { SetValue(DefaultNavigationButtonHoverForegroundProperty, value); }
		}
		public Brush DefaultNavigationButtonHoverBackground {
			get { return (Brush)GetValue(DefaultNavigationButtonHoverBackgroundProperty); }
			set { SetValue(DefaultNavigationButtonHoverBackgroundProperty, value); }
		}
		public Brush DefaultNavigationButtonHoverBorderBrush {
			get { return (Brush)GetValue(DefaultNavigationButtonHoverBorderBrushProperty); }
			set { SetValue(DefaultNavigationButtonHoverBorderBrushProperty, value); }
		}
		/// <summary>
		/// The Pressed set uses the same accessor pattern. The properties hold one brush per state,
		/// and nothing in these accessors chooses among the states.
		/// </summary>
		public Brush DefaultNavigationButtonPressedForeground {
			get { return (Brush)GetValue(DefaultNavigationButtonPressedForegroundProperty); }
			set { SetValue(DefaultNavigationButtonPressedForegroundProperty, value); }
		}
		public Brush DefaultNavigationButtonPressedBackground {
			get { return (Brush)GetValue(DefaultNavigationButtonPressedBackgroundProperty); }
			set { SetValue(DefaultNavigationButtonPressedBackgroundProperty, value); }
		}
		public Brush DefaultNavigationButtonPressedBorderBrush {
			get { return (Brush)GetValue(DefaultNavigationButtonPressedBorderBrushProperty); }
			set { SetValue(DefaultNavigationButtonPressedBorderBrushProperty, value); }
		}
		/// <summary>
		/// The Disabled state has only background and border properties, matching BrushId, which
		/// has no disabled foreground member.
		/// </summary>
		public Brush DefaultNavigationButtonDisabledBackground {
			get { return (Brush)GetValue(DefaultNavigationButtonDisabledBackgroundProperty); }
			set { SetValue(DefaultNavigationButtonDisabledBackgroundProperty, value); }
		}
		public Brush DefaultNavigationButtonDisabledBorderBrush {
			get { return (Brush)GetValue(DefaultNavigationButtonDisabledBorderBrushProperty); }
			set { SetValue(DefaultNavigationButtonDisabledBorderBrushProperty, value); }
		}
		/// <summary>
		/// Cells come in light and dark kinds, each with a background and two border brushes
		/// suffixed Light and Dark. That gives six cell properties before the label and cell-state
		/// brushes.
		/// </summary>
		public Brush DefaultLightCellBackground {
			get { return (Brush)GetValue(DefaultLightCellBackgroundProperty); }
			set { SetValue(DefaultLightCellBackgroundProperty, value); }
		}
		public Brush DefaultLightCellLightBorderBrush {
			get { return (Brush)GetValue(DefaultLightCellLightBorderBrushProperty); }
			set { SetValue(DefaultLightCellLightBorderBrushProperty, value); }
		}
		public Brush DefaultLightCellDarkBorderBrush {
			get { return (Brush)GetValue(DefaultLightCellDarkBorderBrushProperty); }
			set { SetValue(DefaultLightCellDarkBorderBrushProperty, value); }
		}
		/// <summary>
		/// The dark cell set mirrors the light set property for property.
		/// </summary>
		public Brush DefaultDarkCellBackground {
			get { return (Brush)GetValue(DefaultDarkCellBackgroundProperty); }
			set { SetValue(DefaultDarkCellBackgroundProperty, value); }
		}
		public Brush DefaultDarkCellLightBorderBrush {
			get { return (Brush)GetValue(DefaultDarkCellLightBorderBrushProperty); }
			set { SetValue(DefaultDarkCellLightBorderBrushProperty, value); }
		}
		public Brush DefaultDarkCellDarkBorderBrush {
			get { return (Brush)GetValue(DefaultDarkCellDarkBorderBrushProperty); }
			set { SetValue(DefaultDarkCellDarkBorderBrushProperty, value); }
		}
		/// <summary>
		/// Declared here in the order of the identifier fields rather than the BrushId order.
		/// </summary>
		public Brush DefaultLabelBrush {
			get { return (Brush)GetValue(DefaultLabelBrushProperty); }
			set { SetValue(DefaultLabelBrushProperty, value); }
		}
		/// <summary>
		/// The selection, today highlight and cell foreground brushes are single properties, not
		/// split into light and dark kinds like the cell backgrounds and borders.
		/// </summary>
		public Brush DefaultCellSelectionBrush {
			get { return (Brush)GetValue(DefaultCellSelectionBrushProperty); }
			set { SetValue(DefaultCellSelectionBrushProperty, value); }
		}
		public Brush DefaultCellTodayHighlightBrush {
			get { return (Brush)GetValue(DefaultCellTodayHighlightBrushProperty); }
			set { SetValue(DefaultCellTodayHighlightBrushProperty, value); }
		}
		/// <summary>
		/// Last of the Default brushes. The Resource block below repeats all 27 suffixes with
		/// IBrushTransform as the value type.
		/// </summary>
		public Brush DefaultCellForegroundBrush {
			get { return (Brush)GetValue(DefaultCellForegroundBrushProperty); }
			set { SetValue(DefaultCellForegroundBrushProperty, value); }
		}
		/// <summary>
		/// Resource properties store IBrushTransform instances instead of brushes. The cast on read
		/// expects that interface and returns null while nothing has been set.
		/// </summary>
		public IBrushTransform ResourceHeaderForeground {
			get { return (IBrushTransform)GetValue(ResourceHeaderForegroundProperty); }
			// Any object implementing IBrushTransform is accepted, and the same instance may be
			// assigned to several of these properties.
			set { SetValue(ResourceHeaderForegroundProperty, value); }
		}
		public IBrushTransform ResourceHeaderBackground {
			get { return (IBrushTransform)GetValue(ResourceHeaderBackgroundProperty); }
			set { SetValue(ResourceHeaderBackgroundProperty, value); }
		}
		public IBrushTransform ResourceHeaderBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceHeaderBorderBrushProperty); }
			set { SetValue(ResourceHeaderBorderBrushProperty, value); }
		}
		/// <summary>
		/// The today header slots are as independent of the plain header slots as their Default
		/// counterparts are.
		/// </summary>
		public IBrushTransform ResourceHeaderTodayForeground {
			get { return (IBrushTransform)GetValue(ResourceHeaderTodayForegroundProperty); }
			set { SetValue(ResourceHeaderTodayForegroundProperty, value); }
		}
		public IBrushTransform ResourceHeaderTodayBackground {
			get { return (IBrushTransform)GetValue(ResourceHeaderTodayBackgroundProperty); }
			set { SetValue(ResourceHeaderTodayBackgroundProperty, value); }
		}
		public IBrushTransform ResourceHeaderTodayBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceHeaderTodayBorderBrushProperty); }
			set { SetValue(ResourceHeaderTodayBorderBrushProperty, value); }
		}
		/// <summary>
		/// Navigation button slots follow the same Normal, Hover, Pressed and Disabled grouping as
		/// the Default brushes.
		/// </summary>
		public IBrushTransform ResourceNavigationButtonNormalForeground {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonNormalForegroundProperty); }
			set { SetValue(ResourceNavigationButtonNormalForegroundProperty, value); }
		}
		public IBrushTransform ResourceNavigationButtonNormalBackground {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonNormalBackgroundProperty); }
			set { SetValue(ResourceNavigationButtonNormalBackgroundProperty, value); }
		}
		public IBrushTransform ResourceNavigationButtonNormalBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonNormalBorderBrushProperty); }
			set { SetValue(ResourceNavigationButtonNormalBorderBrushProperty, value); }
		}
		public IBrushTransform ResourceNavigationButtonHoverForeground {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonHoverForegroundProperty); }
			set { SetValue(ResourceNavigationButtonHoverForegroundProperty, value); }
		}
		public IBrushTransform ResourceNavigationButtonHoverBackground {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonHoverBackgroundProperty); }
			set { SetValue(ResourceNavigationButtonHoverBackgroundProperty, value); }
		}
		public IBrushTransform ResourceNavigationButtonHoverBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonHoverBorderBrushProperty); }
			set { SetValue(ResourceNavigationButtonHoverBorderBrushProperty, value); }
		}
		public IBrushTransform ResourceNavigationButtonPressedForeground {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonPressedForegroundProperty); }
			set { SetValue(ResourceNavigationButtonPressedForegroundProperty, value); }
		}
		public IBrushTransform ResourceNavigationButtonPressedBackground {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonPressedBackgroundProperty); }
			set { SetValue(ResourceNavigationButtonPressedBackgroundProperty, value); }
		}
		public IBrushTransform ResourceNavigationButtonPressedBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonPressedBorderBrushProperty); }
			set { SetValue(ResourceNavigationButtonPressedBorderBrushProperty, value); }
		}
		/// <summary>
		/// As with the Default brushes, the disabled state has only background and border slots.
		/// </summary>
		public IBrushTransform ResourceNavigationButtonDisabledBackground {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonDisabledBackgroundProperty); }
			set { SetValue(ResourceNavigationButtonDisabledBackgroundProperty, value); }
		}
		public IBrushTransform ResourceNavigationButtonDisabledBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceNavigationButtonDisabledBorderBrushProperty); }
			set { SetValue(ResourceNavigationButtonDisabledBorderBrushProperty, value); }
		}
		/// <summary>
		/// The six cell slots, for light and dark cells, come in the same order as the Default cell
		/// brushes.
		/// </summary>
		public IBrushTransform ResourceLightCellBackground {
			get { return (IBrushTransform)GetValue(ResourceLightCellBackgroundProperty); }
			set { SetValue(ResourceLightCellBackgroundProperty, value); }
		}
		public IBrushTransform ResourceLightCellLightBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceLightCellLightBorderBrushProperty); }
			set { SetValue(ResourceLightCellLightBorderBrushProperty, value); }
		}
		public IBrushTransform ResourceLightCellDarkBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceLightCellDarkBorderBrushProperty); }
			set { SetValue(ResourceLightCellDarkBorderBrushProperty, value); }
		}
		public IBrushTransform ResourceDarkCellBackground {
			get { return (IBrushTransform)GetValue(ResourceDarkCellBackgroundProperty); }
			set { SetValue(ResourceDarkCellBackgroundProperty, value); }
		}
		public IBrushTransform ResourceDarkCellLightBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceDarkCellLightBorderBrushProperty); }
			set { SetValue(ResourceDarkCellLightBorderBrushProperty, value); }
		}
		public IBrushTransform ResourceDarkCellDarkBorderBrush {
			get { return (IBrushTransform)GetValue(ResourceDarkCellDarkBorderBrushProperty); }
			set { SetValue(ResourceDarkCellDarkBorderBrushProperty, value); }
		}
		/// <summary>
		/// The label slot sits before the three cell-state slots, mirroring DefaultLabelBrush.
		/// </summary>
		public IBrushTransform ResourceLabelBrush {
			get { return (IBrushTransform)GetValue(ResourceLabelBrushProperty); }
			set { SetValue(ResourceLabelBrushProperty, value); }
		}
		public IBrushTransform ResourceCellSelectionBrush {
			get { return (IBrushTransform)GetValue(ResourceCellSelectionBrushProperty); }
			set { SetValue(ResourceCellSelectionBrushProperty, value); }
		}
		public IBrushTransform ResourceCellTodayHighlightBrush {
			get { return (IBrushTransform)GetValue(ResourceCellTodayHighlightBrushProperty); }
			set { SetValue(ResourceCellTodayHighlightBrushProperty, value); }
		}
		/// <summary>
		/// Final property. Each Default property has exactly one Resource counterpart with the same
		/// suffix, 54 properties in all.
		/// </summary>
		public IBrushTransform ResourceCellForegroundBrush {
			get { return (IBrushTransform)GetValue(ResourceCellForegroundBrushProperty); }
			set { SetValue(ResourceCellForegroundBrushProperty, value); }
		}
	}
}
