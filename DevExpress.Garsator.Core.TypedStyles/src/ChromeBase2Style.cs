/*
 * Typed style for ChromeBase2, built on PanelStyle with ChromeBase2 as target type. It exposes
 * five ChromeBase2 dependency properties, Child, ContentMargin, ForegroundInfo, RenderInfo and
 * TemplateProvider, each as a typed accessor plus a _Source accessor. The typed accessor goes
 * through GetValue, passing ChromeBase2 as owner type, and through SetValue. The _Source accessor
 * stores a MarkupExtension for the same key through GetSource_ and SetSource, so each pair gives
 * two ways of supplying one setting.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System;
using System.Windows;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class ChromeBase2Style : PanelStyle {
		/// <summary>
		/// Overrides the target inherited from PanelStyle so the style applies to ChromeBase2.
		/// </summary>
		protected override Type GetTargetType() {
			return typeof(ChromeBase2);
		}

		/// <summary>
		/// Child is typed as UIElement, so the style stores an element instance itself rather than
		/// a template that builds one.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"Child")]
		public UIElement Child {
			get  { return GetValue<UIElement>(global::DevExpress.Garsator.Core.ChromeBase2.ChildProperty, typeof(global::DevExpress.Garsator.Core.ChromeBase2)); }
			set  { SetValue(global::DevExpress.Garsator.Core.ChromeBase2.ChildProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"Child")]
		public MarkupExtension Child_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.ChromeBase2.ChildProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.ChromeBase2.ChildProperty, value); }
		}

		/// <summary>
		/// ContentMargin is a Thickness struct, so the getter returns a copy and changing its
		/// fields does not alter the stored value; assign a new Thickness instead.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"ContentMargin")]
		public Thickness ContentMargin {
			get  { return GetValue<Thickness>(global::DevExpress.Garsator.Core.ChromeBase2.ContentMarginProperty, typeof(global::DevExpress.Garsator.Core.ChromeBase2)); }
			set  { SetValue(global::DevExpress.Garsator.Core.ChromeBase2.ContentMarginProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"ContentMargin")]
		public MarkupExtension ContentMargin_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.ChromeBase2.ContentMarginProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.ChromeBase2.ContentMarginProperty, value); }
		}

		/// <summary>
		/// ForegroundInfo and RenderInfo are passed through as objects of their own types; this
		/// class does not inspect or build them.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"ForegroundInfo")]
		public ForegroundInfo ForegroundInfo {
			get  { return GetValue<ForegroundInfo>(global::DevExpress.Garsator.Core.ChromeBase2.ForegroundInfoProperty, typeof(global::DevExpress.Garsator.Core.ChromeBase2)); }
			set  { SetValue(global::DevExpress.Garsator.Core.ChromeBase2.ForegroundInfoProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"ForegroundInfo")]
		public MarkupExtension ForegroundInfo_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.ChromeBase2.ForegroundInfoProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.ChromeBase2.ForegroundInfoProperty, value); }
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"RenderInfo")]
		public RenderInfo RenderInfo {
			get  { return GetValue<RenderInfo>(global::DevExpress.Garsator.Core.ChromeBase2.RenderInfoProperty, typeof(global::DevExpress.Garsator.Core.ChromeBase2)); }
			set  { SetValue(global::DevExpress.Garsator.Core.ChromeBase2.RenderInfoProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"RenderInfo")]
		public MarkupExtension RenderInfo_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.ChromeBase2.RenderInfoProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.ChromeBase2.RenderInfoProperty, value); }
		}

		/// <summary>
		/// TemplateProvider is typed as ChromeStateProviderBase, so the setter accepts any subclass
		/// of it.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"TemplateProvider")]
		public ChromeStateProviderBase TemplateProvider {
			get  { return GetValue<ChromeStateProviderBase>(global::DevExpress.Garsator.Core.ChromeBase2.TemplateProviderProperty, typeof(global::DevExpress.Garsator.Core.ChromeBase2)); }
			set  { SetValue(global::DevExpress.Garsator.Core.ChromeBase2.TemplateProviderProperty, value); }
		}
		/// <summary>
		/// Lets the provider be given as a markup extension, for example a resource lookup, instead
		/// of an instance.
		/// </summary>
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.ChromeBase2), @"TemplateProvider")]
		public MarkupExtension TemplateProvider_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.ChromeBase2.TemplateProviderProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.ChromeBase2.TemplateProviderProperty, value); }
		}
	}
}
