/*
 * Trigger extension for the VirtualizingPanelHelper flags CanVirtualizeWhenGrouping and
 * IsVirtualizingWhenGrouping, derived from TypedTriggerBaseExtension. Both accessors use the same
 * dependency property keys and owner type as VirtualizingPanelHelperStyle, but take only plain
 * bool values, with no _Source accessors.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class VirtualizingPanelHelperTriggerExtension : TypedTriggerBaseExtension {
		/// <summary>
		/// The getter passes VirtualizingPanelHelper as owner type together with the dependency
		/// property key.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper), @"CanVirtualizeWhenGrouping")]
		public bool CanVirtualizeWhenGrouping {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.CanVirtualizeWhenGroupingProperty, typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper)); }
			set  { SetValue(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.CanVirtualizeWhenGroupingProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper), @"IsVirtualizingWhenGrouping")]
		public bool IsVirtualizingWhenGrouping {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.IsVirtualizingWhenGroupingProperty, typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper)); }
			set  { SetValue(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.IsVirtualizingWhenGroupingProperty, value); }
		}
	}
}
