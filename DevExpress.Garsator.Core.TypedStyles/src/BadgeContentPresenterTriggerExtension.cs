/*
 * Trigger extension for BadgeContentPresenter, extending the content presenter trigger extension
 * with ContentFormatProvider. It reads and writes the same dependency property as
 * BadgeContentPresenterStyle, but has no _Source variant, so only a direct IFormatProvider value
 * can be given.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.TypedStyles;
using System.Windows;
using System.Windows.Controls.TypedStyles;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class BadgeContentPresenterTriggerExtension : ContentPresenterTriggerExtension {
		[DXTypedStyleDescription(typeof(global::DevExpress.Garsator.Core.BadgeContentPresenter), @"ContentFormatProvider")]
		public global::System.IFormatProvider ContentFormatProvider {
			get  { return GetValue<global::System.IFormatProvider>(global::DevExpress.Garsator.Core.BadgeContentPresenter.ContentFormatProviderProperty, typeof(global::DevExpress.Garsator.Core.BadgeContentPresenter)); }
			set  { SetValue(global::DevExpress.Garsator.Core.BadgeContentPresenter.ContentFormatProviderProperty, value); }
		}
	}
}
