/*
 * Typed style for four dependency properties declared on SplitButtonAppearanceOptions:
 * HasSeparatorBorderBrush, HasSeparatorThickness, SeparatorBorderBrush and SeparatorThickness. It
 * derives from TypedStyleBase and does not override GetTargetType. Each property pairs a typed
 * accessor, which uses GetValue with SplitButtonAppearanceOptions as owner type and SetValue, with
 * a _Source accessor that holds a MarkupExtension for the same key through GetSource_ and
 * SetSource. The two bool properties and the brush and thickness properties are separate keys;
 * this class sets each on its own and does not link a flag to its value.
 */
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.TypedStyles;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows;
namespace DevExpress.Garsator.Core.Native.TypedStyles {
    public class SplitButtonAppearanceOptionsStyle : TypedStyleBase {
		/// <summary>
		/// Setting this flag leaves SeparatorBorderBrush untouched, and the reverse also holds,
		/// because each accessor writes only its own dependency property.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"HasSeparatorBorderBrush")]
		public bool HasSeparatorBorderBrush {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorBorderBrushProperty, typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorBorderBrushProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"HasSeparatorBorderBrush")]
		public MarkupExtension HasSeparatorBorderBrush_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorBorderBrushProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorBorderBrushProperty, value); }
		}

		/// <summary>
		/// Likewise independent of SeparatorThickness; each is written under its own key.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"HasSeparatorThickness")]
		public bool HasSeparatorThickness {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorThicknessProperty, typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorThicknessProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"HasSeparatorThickness")]
		public MarkupExtension HasSeparatorThickness_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorThicknessProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.HasSeparatorThicknessProperty, value); }
		}

		/// <summary>
		/// Brush comes from System.Windows.Media; a null brush goes straight to SetValue, as no
		/// check is made here.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"SeparatorBorderBrush")]
		public Brush SeparatorBorderBrush {
			get  { return GetValue<Brush>(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorBorderBrushProperty, typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorBorderBrushProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"SeparatorBorderBrush")]
		public MarkupExtension SeparatorBorderBrush_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorBorderBrushProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorBorderBrushProperty, value); }
		}

		/// <summary>
		/// Thickness is a struct, so reading it returns a copy; to change one side, assign a whole
		/// new Thickness.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"SeparatorThickness")]
		public Thickness SeparatorThickness {
			get  { return GetValue<Thickness>(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorThicknessProperty, typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorThicknessProperty, value); }
		}
		/// <summary>
		/// A markup extension here, such as a resource reference, supplies the thickness in place
		/// of a literal value.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions), @"SeparatorThickness")]
		public MarkupExtension SeparatorThickness_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorThicknessProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.Native.SplitButtonAppearanceOptions.SeparatorThicknessProperty, value); }
		}
	}
}
