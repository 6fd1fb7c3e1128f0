/*
 * Trigger extension for BadgeControl that extends the content control trigger extension with typed
 * accessors for ContentFormatProvider, CornerRadius, Kind, Shape and Badge. Each getter calls
 * GetValue with the BadgeControl dependency property and BadgeControl as owner type, and each
 * setter hands the value to SetValue. There are no _Source members here, so values are plain
 * rather than markup extensions.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class BadgeControlTriggerExtension : ContentControlTriggerExtension {
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"ContentFormatProvider")]
		public global::System.IFormatProvider ContentFormatProvider {
			get  { return GetValue<global::System.IFormatProvider>(global::DevExpress.Garsator.Core.BadgeControl.ContentFormatProviderProperty, typeof(global::DevExpress.Garsator.Core.BadgeControl)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeControl.ContentFormatProviderProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"CornerRadius")]
		public CornerRadius? CornerRadius {
			// Nullable like the style's accessor, so a trigger can carry null for CornerRadius.
			get  { return GetValue<CornerRadius?>(global::DevExpress.Garsator.Core.BadgeControl.CornerRadiusProperty, typeof(global::DevExpress.Garsator.Core.BadgeControl)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeControl.CornerRadiusProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"Kind")]
		public global::DevExpress.Garsator.Core.BadgeKind Kind {
			get  { return GetValue<global::DevExpress.Garsator.Core.BadgeKind>(global::DevExpress.Garsator.Core.BadgeControl.KindProperty, typeof(global::DevExpress.Garsator.Core.BadgeControl)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeControl.KindProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"Shape")]
		public global::DevExpress.Garsator.Core.BadgeShape Shape {
			get  { return GetValue<global::DevExpress.Garsator.Core.BadgeShape>(global::DevExpress.Garsator.Core.BadgeControl.ShapeProperty, typeof(global::DevExpress.Garsator.Core.BadgeControl)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeControl.ShapeProperty, value); }
		}

		/// <summary>
		/// BadgeControlStyle declares no Badge accessor, so of these two classes only this one
		/// exposes BadgeProperty as a typed member.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeControl), @"Badge")]
		public global::DevExpress.Garsator.Core.Badge Badge {
			get  { return GetValue<global::DevExpress.Garsator.Core.Badge>(global::DevExpress.Garsator.Core.BadgeControl.BadgeProperty, typeof(global::DevExpress.Garsator.Core.BadgeControl)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeControl.BadgeProperty, value); }
		}
	}
}
