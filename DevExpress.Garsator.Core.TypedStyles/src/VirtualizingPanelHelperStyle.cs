/*
 * Typed style for the CanVirtualizeWhenGrouping and IsVirtualizingWhenGrouping bool dependency
 * properties declared on VirtualizingPanelHelper. It derives from TypedStyleBase with no
 * GetTargetType override. Each property has a typed accessor, which reads through GetValue with
 * VirtualizingPanelHelper as owner type and writes through SetValue. It also has a _Source
 * accessor that stores a MarkupExtension for the same key through GetSource_ and SetSource.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class VirtualizingPanelHelperStyle : TypedStyleBase {
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper), @"CanVirtualizeWhenGrouping")]
		public bool CanVirtualizeWhenGrouping {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.CanVirtualizeWhenGroupingProperty, typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper)); }
			set  { SetValue(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.CanVirtualizeWhenGroupingProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper), @"CanVirtualizeWhenGrouping")]
		public MarkupExtension CanVirtualizeWhenGrouping_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.CanVirtualizeWhenGroupingProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.CanVirtualizeWhenGroupingProperty, value); }
		}

		/// <summary>
		/// This is a separate key from CanVirtualizeWhenGrouping; this class writes each one on its
		/// own and derives neither from the other.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper), @"IsVirtualizingWhenGrouping")]
		public bool IsVirtualizingWhenGrouping {
			get  { return GetValue<bool>(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.IsVirtualizingWhenGroupingProperty, typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper)); }
			set  { SetValue(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.IsVirtualizingWhenGroupingProperty, value); }
		}
		/// <summary>
		/// Allows the flag to come from a markup extension, such as a binding or resource, instead
		/// of a literal true or false.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.VirtualizingPanelHelper), @"IsVirtualizingWhenGrouping")]
		public MarkupExtension IsVirtualizingWhenGrouping_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.IsVirtualizingWhenGroupingProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.VirtualizingPanelHelper.IsVirtualizingWhenGroupingProperty, value); }
		}
	}
}
