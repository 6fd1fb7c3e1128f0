/*
 * Trigger counterpart of BadgeBorderStyle: it extends the border trigger extension with the same
 * IgnoreCornerRadius and Shape properties, keyed on the same BadgeBorder dependency properties.
 * Unlike the style, it has no _Source members, so values here are given as plain values rather
 * than as markup extensions.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class BadgeBorderTriggerExtension : BorderTriggerExtension {
		/// <summary>
		/// Getter and setter share IgnoreCornerRadiusProperty with BadgeBorderStyle, so both
		/// classes address one BadgeBorder setting.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeBorder), @"IgnoreCornerRadius")]
		public bool IgnoreCornerRadius {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.BadgeBorder.IgnoreCornerRadiusProperty, typeof(global::DevExpress.Garsator.Core.BadgeBorder)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeBorder.IgnoreCornerRadiusProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeBorder), @"Shape")]
		public global::DevExpress.Garsator.Core.BadgeShape Shape {
			get  { return GetValue<global::DevExpress.Garsator.Core.BadgeShape>(global::DevExpress.Garsator.Core.BadgeBorder.ShapeProperty, typeof(global::DevExpress.Garsator.Core.BadgeBorder)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeBorder.ShapeProperty, value); }
		}
	}
}
