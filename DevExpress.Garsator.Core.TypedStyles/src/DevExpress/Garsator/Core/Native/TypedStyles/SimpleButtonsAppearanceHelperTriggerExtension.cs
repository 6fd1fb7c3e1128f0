/*
 * Trigger extension for two bool dependency properties declared on SimpleButtonsAppearanceHelper,
 * IsArrowBackgroundSetStyleTrigger and IsBackgroundSetStyleTrigger. It derives from
 * TypedTriggerBaseExtension. Each accessor reads through GetValue with
 * SimpleButtonsAppearanceHelper as owner type and writes through SetValue with the same key.
 */
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.TypedStyles;
namespace DevExpress.Garsator.Core.Native.TypedStyles {
    public class SimpleButtonsAppearanceHelperTriggerExtension : TypedTriggerBaseExtension {
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SimpleButtonsAppearanceHelper), @"IsArrowBackgroundSetStyleTrigger")]
		public bool IsArrowBackgroundSetStyleTrigger {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.Native.SimpleButtonsAppearanceHelper.IsArrowBackgroundSetStyleTriggerProperty, typeof(global::DevExpress.Garsator.Core.Native.SimpleButtonsAppearanceHelper)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SimpleButtonsAppearanceHelper.IsArrowBackgroundSetStyleTriggerProperty, value); }
		}

		/// <summary>
		/// Same pattern as the arrow flag above; only the dependency property key and the
		/// description name differ.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.Native.SimpleButtonsAppearanceHelper), @"IsBackgroundSetStyleTrigger")]
		public bool IsBackgroundSetStyleTrigger {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.Native.SimpleButtonsAppearanceHelper.IsBackgroundSetStyleTriggerProperty, typeof(global::DevExpress.Garsator.Core.Native.SimpleButtonsAppearanceHelper)); }
			set  { SetValue(global::DevExpress.Garsator.Core.Native.SimpleButtonsAppearanceHelper.IsBackgroundSetStyleTriggerProperty, value); }
		}
	}
}
