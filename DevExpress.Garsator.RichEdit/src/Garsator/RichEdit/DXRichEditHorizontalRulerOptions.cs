/*
 * Wraps a HorizontalRulerOptions source as WPF dependency properties: three bool flags for tabs
 * and indent markers that default to true, and a ruler Visibility that defaults to Auto. As in the
 * other options classes, each coerce callback writes the new value into Source through
 * UpdateSourceProperty and can adopt Source's value instead. UpdateSourceProperties and
 * UpdateOwnProperties copy the four values in bulk, toward Source or back from it.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditHorizontalRulerOptions : DXRichEditOptionsBase<HorizontalRulerOptions> {
		#region ShowTabs
		/// <summary>
		/// Default true. The coerce callback, not the empty change handler, is where the value
		/// reaches Source.
		/// </summary>
		public static readonly DependencyProperty ShowTabsProperty = DependencyProperty.Register("ShowTabs",
			typeof(bool), typeof(DXRichEditHorizontalRulerOptions),
			new FrameworkPropertyMetadata(true,
			(d, e) => ((DXRichEditHorizontalRulerOptions)d).OnShowTabsChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditHorizontalRulerOptions)d).OnShowTabsCoerceValue((bool)v)));
		void OnShowTabsChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Example: setting ShowTabs to false assigns Source.ShowTabs = false. If
		/// UpdateSourceProperty returns true, the stored value becomes Source.ShowTabs; otherwise
		/// false is stored directly.
		/// </summary>
		object OnShowTabsCoerceValue(bool value) {
			return UpdateSourceProperty(() => Source.ShowTabs = value) ? Source.ShowTabs : value;
		}
		[Description("Gets or sets whether the tab stops are shown in the horizontal ruler. This is a dependency property.")]
		public bool ShowTabs { get { return (bool)GetValue(ShowTabsProperty); } set { SetValue(ShowTabsProperty, value); } }
		#endregion
		#region ShowLeftIndent
		public static readonly DependencyProperty ShowLeftIndentProperty = DependencyProperty.Register("ShowLeftIndent", 
			typeof(bool), typeof(DXRichEditHorizontalRulerOptions),
			new FrameworkPropertyMetadata(true,
			(d, e) => ((DXRichEditHorizontalRulerOptions)d).OnShowLeftIndentChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditHorizontalRulerOptions)d).OnShowLeftIndentCoerceValue((bool)v)));
		void OnShowLeftIndentChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Same write-through coercion as ShowTabs, aimed at Source.ShowLeftIndent.
		/// </summary>
		object OnShowLeftIndentCoerceValue(bool value) {
			return UpdateSourceProperty(() => Source.ShowLeftIndent = value) ? Source.ShowLeftIndent : value;
		}
		[Description("Gets or sets whether the left indent marker is shown. This is a dependency property.")]
		public bool ShowLeftIndent { get { return (bool)GetValue(ShowLeftIndentProperty); } set { SetValue(ShowLeftIndentProperty, value); } }
		#endregion
		#region ShowRightIndent
		public static readonly DependencyProperty ShowRightIndentProperty = DependencyProperty.Register("ShowRightIndent",
			typeof(bool), typeof(DXRichEditHorizontalRulerOptions),
			new FrameworkPropertyMetadata(true,
			(d, e) => ((DXRichEditHorizontalRulerOptions)d).OnShowRightIndentChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditHorizontalRulerOptions)d).OnShowRightIndentCoerceValue((bool)v)));
		void OnShowRightIndentChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Same write-through coercion, aimed at Source.ShowRightIndent.
		/// </summary>
		object OnShowRightIndentCoerceValue(bool value) {
			return UpdateSourceProperty(() => Source.ShowRightIndent = value) ? Source.ShowRightIndent : value;
		}
		[Description("Gets or sets whether the right indent marker is shown. This is a dependency property.")]
		public bool ShowRightIndent { get { return (bool)GetValue(ShowRightIndentProperty); } set { SetValue(ShowRightIndentProperty, value); } }
		#endregion
		#region Visibility
		/// <summary>
		/// A ruler-specific RichEditRulerVisibility value registered on this Freezable, not
		/// UIElement.Visibility; it defaults to Auto.
		/// </summary>
		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility",
			typeof(RichEditRulerVisibility), typeof(DXRichEditHorizontalRulerOptions),
			new FrameworkPropertyMetadata(RichEditRulerVisibility.Auto,
			(d, e) => ((DXRichEditHorizontalRulerOptions)d).OnVisibilityChanged((RichEditRulerVisibility)e.OldValue, (RichEditRulerVisibility)e.NewValue),
			(d, v) => ((DXRichEditHorizontalRulerOptions)d).OnVisibilityCoerceValue((RichEditRulerVisibility)v)));
		void OnVisibilityChanged(RichEditRulerVisibility oldValue, RichEditRulerVisibility newValue) {
		}
		/// <summary>
		/// Same write-through coercion, aimed at Source.Visibility.
		/// </summary>
		object OnVisibilityCoerceValue(RichEditRulerVisibility value) {
			return UpdateSourceProperty(() => Source.Visibility = value) ? Source.Visibility : value;
		}
		[Description("Gets or sets whether the horizontal ruler is visible. This is a dependency property.")]
		public RichEditRulerVisibility Visibility { get { return (RichEditRulerVisibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }
		#endregion
		/// <summary>
		/// Copies all four stored values to Source between BeginUpdate and EndUpdate. Any new ruler
		/// option must be assigned here and also read back in UpdateOwnProperties.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.ShowTabs = ShowTabs;
			Source.ShowLeftIndent = ShowLeftIndent;
			Source.ShowRightIndent = ShowRightIndent;
			Source.Visibility = Visibility;
			Source.EndUpdate();
		}
		/// <summary>
		/// Pulls Source's current four values into the dependency properties, the reverse of
		/// UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ShowTabsProperty, Source.ShowTabs);
			SetPropertyValue(ShowLeftIndentProperty, Source.ShowLeftIndent);
			SetPropertyValue(ShowRightIndentProperty, Source.ShowRightIndent);
			SetPropertyValue(VisibilityProperty, Source.Visibility);
		}
		/// <summary>
		/// Freezable cloning needs a fresh instance of the concrete type, so this returns a new
		/// DXRichEditHorizontalRulerOptions.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditHorizontalRulerOptions();
		}
	}
}
