/*
 * Typed style for BadgeContentPresenter, built on the content presenter style. It adds a single
 * property pair for ContentFormatProvider. The typed property holds an IFormatProvider through
 * GetValue and SetValue. ContentFormatProvider_Source holds a MarkupExtension for the same
 * dependency property, so the provider can come from an extension instead of a literal instance.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class BadgeContentPresenterStyle : ContentPresenterStyle {
		/// <summary>
		/// Narrows the target from the base content presenter style to BadgeContentPresenter.
		/// </summary>
		protected override Type GetTargetType() {
			return typeof(BadgeContentPresenter);
		}

		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeContentPresenter), @"ContentFormatProvider")]
		public global::System.IFormatProvider ContentFormatProvider {
			get  { return GetValue<global::System.IFormatProvider>(global::DevExpress.Garsator.Core.BadgeContentPresenter.ContentFormatProviderProperty, typeof(global::DevExpress.Garsator.Core.BadgeContentPresenter)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeContentPresenter.ContentFormatProviderProperty, value); }
		}
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeContentPresenter), @"ContentFormatProvider")]
		public MarkupExtension ContentFormatProvider_Source {
			get  { return GetSource_(global::DevExpress.Garsator.Core.BadgeContentPresenter.ContentFormatProviderProperty); }
			set  { SetSource(global::DevExpress.Garsator.Core.BadgeContentPresenter.ContentFormatProviderProperty, value); }
		}
	}
}
