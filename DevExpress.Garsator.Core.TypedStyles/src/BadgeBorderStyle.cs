/*
 * Typed style for BadgeBorder: it extends the border style, names BadgeBorder as its target type,
 * and exposes two of that control's dependency properties, IgnoreCornerRadius and Shape, as CLR
 * properties. Each property comes as a pair. The value property reads and writes a plain value
 * through the base GetValue and SetValue. The matching _Source property stores a MarkupExtension
 * for the same dependency property through GetSource_ and SetSource, so a style can supply either
 * a literal or an extension.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class BadgeBorderStyle : BorderStyle {
		/// <summary>
		/// Reports BadgeBorder as the type this style applies to, replacing the target inherited
		/// from BorderStyle.
		/// </summary>
		protected override Type GetTargetType() {
			return typeof(BadgeBorder);
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeBorder), @"IgnoreCornerRadius")]
		public bool IgnoreCornerRadius {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.BadgeBorder.IgnoreCornerRadiusProperty, typeof(global::DevExpress.Garsator.Core.BadgeBorder)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeBorder.IgnoreCornerRadiusProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeBorder), @"IgnoreCornerRadius")]
		public MarkupExtension IgnoreCornerRadius_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.BadgeBorder.IgnoreCornerRadiusProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.BadgeBorder.IgnoreCornerRadiusProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeBorder), @"Shape")]
		public global::DevExpress.Garsator.Core.BadgeShape Shape {
			get  { return GetValue<global::DevExpress.Garsator.Core.BadgeShape>(global::DevExpress.Garsator.Core.BadgeBorder.ShapeProperty, typeof(global::DevExpress.Garsator.Core.BadgeBorder)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeBorder.ShapeProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeBorder), @"Shape")]
		public MarkupExtension Shape_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.BadgeBorder.ShapeProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.BadgeBorder.ShapeProperty, value); }
		}
	}
}
