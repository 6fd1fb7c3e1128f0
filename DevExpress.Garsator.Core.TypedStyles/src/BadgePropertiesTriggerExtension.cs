/*
 * Trigger extension for the BadgeProperties dependency properties BlendingMode and Visibility,
 * derived from TypedTriggerBaseExtension rather than a control-specific trigger base. It reads and
 * writes the same keys as BadgePropertiesStyle but offers only typed values, with no _Source
 * accessors.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class BadgePropertiesTriggerExtension : TypedTriggerBaseExtension {
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeProperties), @"BlendingMode")]
		public global::DevExpress.Garsator.Core.BadgeBlendingMode BlendingMode {
			get  { return GetValue<global::DevExpress.Garsator.Core.BadgeBlendingMode>(global::DevExpress.Garsator.Core.BadgeProperties.BlendingModeProperty, typeof(global::DevExpress.Garsator.Core.BadgeProperties)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeProperties.BlendingModeProperty, value); }
		}

		/// <summary>
		/// Uses the WPF Visibility type, matching the style's accessor for the same key.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeProperties), @"Visibility")]
		public Visibility Visibility {
			get  { return GetValue<Visibility>(global::DevExpress.Garsator.Core.BadgeProperties.VisibilityProperty, typeof(global::DevExpress.Garsator.Core.BadgeProperties)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeProperties.VisibilityProperty, value); }
		}
	}
}
