/*
 * Trigger extension for the same four SplitButtonAppearanceOptions dependency properties as
 * SplitButtonAppearanceOptionsStyle, derived from TypedTriggerBaseExtension. Each accessor reads
 * through GetValue with SplitButtonAppearanceOptions as owner type and writes through SetValue,
 * keyed on the same properties as the style. There are no _Source accessors, so every value here
 * is given directly rather than as a markup extension.
 */
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.TypedStyles;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows;
namespace DevExpress.Garsator.Core.Native.TypedStyles {
    public class SplitButtonAppearanceOptionsTriggerExtension : TypedTriggerBaseExtension {
		/// <summary>
		/// As in the style, the bool flags and the brush and thickness values are independent keys,
		/// and each setter writes only one of them.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"HasSeparatorBorderBrush")]
		public bool HasSeparatorBorderBrush {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorBorderBrushProperty, typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorBorderBrushProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"HasSeparatorThickness")]
		public bool HasSeparatorThickness {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorThicknessProperty, typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorThicknessProperty, value); }
		}

		/// <summary>
		/// Brush from System.Windows.Media, passed through without checks.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"SeparatorBorderBrush")]
		public Brush SeparatorBorderBrush {
			get  { return GetValue<Brush>(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorBorderBrushProperty, typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorBorderBrushProperty, value); }
		}

		/// <summary>
		/// Thickness is a struct, so the getter hands back a copy of the stored value.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"SeparatorThickness")]
		public Thickness SeparatorThickness {
			get  { return GetValue<Thickness>(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorThicknessProperty, typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorThicknessProperty, value); }
		}
	}
}
