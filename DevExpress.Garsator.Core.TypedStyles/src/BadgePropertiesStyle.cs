/*
 * Typed style for the BlendingMode and Visibility dependency properties declared on
 * BadgeProperties. It derives straight from TypedStyleBase and, unlike the control styles beside
 * it, does not override GetTargetType. BadgeProperties appears only as the owner type passed to
 * GetValue and in the description attributes. Each property again has a typed accessor and a
 * _Source accessor holding a MarkupExtension for the same key.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class BadgePropertiesStyle : TypedStyleBase {
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeProperties), @"BlendingMode")]
		public global::DevExpress.Garsator.Core.BadgeBlendingMode BlendingMode {
			get  { return GetValue<global::DevExpress.Garsator.Core.BadgeBlendingMode>(global::DevExpress.Garsator.Core.BadgeProperties.BlendingModeProperty, typeof(global::DevExpress.Garsator.Core.BadgeProperties)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeProperties.BlendingModeProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeProperties), @"BlendingMode")]
		public MarkupExtension BlendingMode_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.BadgeProperties.BlendingModeProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.BadgeProperties.BlendingModeProperty, value); }
		}

		/// <summary>
		/// Visibility here is the WPF Visibility enum, so the value is one of Visible, Hidden or
		/// Collapsed.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeProperties), @"Visibility")]
		public Visibility Visibility {
			get  { return GetValue<Visibility>(global::DevExpress.Garsator.Core.BadgeProperties.VisibilityProperty, typeof(global::DevExpress.Garsator.Core.BadgeProperties)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeProperties.VisibilityProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeProperties), @"Visibility")]
		public MarkupExtension Visibility_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.BadgeProperties.VisibilityProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.BadgeProperties.VisibilityProperty, value); }
		}
	}
}
