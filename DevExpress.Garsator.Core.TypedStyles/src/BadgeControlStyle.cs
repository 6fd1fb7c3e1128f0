/*
 * Typed style for BadgeControl, layered on the content control style. It exposes four BadgeControl
 * dependency properties, ContentFormatProvider, CornerRadius, Kind and Shape, each as a pair. The
 * typed property goes through GetValue and SetValue with BadgeControl as owner type. The _Source
 * property stores a MarkupExtension for the same key through GetSource_ and SetSource. Both
 * members of a pair address one dependency property, so renaming or retyping one means keeping the
 * other and its DXTypedStyleDescription name in step.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class BadgeControlStyle : ContentControlStyle {
		/// <summary>
		/// Makes BadgeControl the target type in place of the one ContentControlStyle would report.
		/// </summary>
		protected override Type GetTargetType() {
			return typeof(BadgeControl);
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"ContentFormatProvider")]
		public global::System.IFormatProvider ContentFormatProvider {
			get  { return GetValue<global::System.IFormatProvider>(global::DevExpress.Garsator.Core.BadgeControl.ContentFormatProviderProperty, typeof(global::DevExpress.Garsator.Core.BadgeControl)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeControl.ContentFormatProviderProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"ContentFormatProvider")]
		public MarkupExtension ContentFormatProvider_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.BadgeControl.ContentFormatProviderProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.BadgeControl.ContentFormatProviderProperty, value); }
		}

		/// <summary>
		/// The description attribute pairs the owner type with the property name as a string
		/// literal, which the compiler does not check against CornerRadiusProperty.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"CornerRadius")]
		public CornerRadius? CornerRadius {
			// CornerRadius is read as a nullable struct, so null is a legal value here and this
			// class passes it to SetValue as given.
			get  { return GetValue<CornerRadius?>(global::DevExpress.Garsator.Core.BadgeControl.CornerRadiusProperty, typeof(global::DevExpress.Garsator.Core.BadgeControl)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeControl.CornerRadiusProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"CornerRadius")]
		public MarkupExtension CornerRadius_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.BadgeControl.CornerRadiusProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.BadgeControl.CornerRadiusProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"Kind")]
		public global::DevExpress.Garsator.Core.BadgeKind Kind {
			// No range check is done here; whatever BadgeKind value is assigned goes to SetValue
			// as is, and the same holds for Shape below.
			get  { return GetValue<global::DevExpress.Garsator.Core.BadgeKind>(global::DevExpress.Garsator.Core.BadgeControl.KindProperty, typeof(global::DevExpress.Garsator.Core.BadgeControl)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeControl.KindProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"Kind")]
		public MarkupExtension Kind_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.BadgeControl.KindProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.BadgeControl.KindProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"Shape")]
		public global::DevExpress.Garsator.Core.BadgeShape Shape {
			get  { return GetValue<global::DevExpress.Garsator.Core.BadgeShape>(global::DevExpress.Garsator.Core.BadgeControl.ShapeProperty, typeof(global::DevExpress.Garsator.Core.BadgeControl)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeControl.ShapeProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"Shape")]
		public MarkupExtension Shape_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.BadgeControl.ShapeProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.BadgeControl.ShapeProperty, value); }
		}
	}
}
