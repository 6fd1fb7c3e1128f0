/*
 * Exposes the vertical ruler's Visibility, defaulting to Auto, as a dependency property kept in
 * step with a VerticalRulerOptions source. Setting it first writes the value into Source and
 * adopts Source's value when that write is reported as done. UpdateSourceProperties and
 * UpdateOwnProperties copy it in each direction.
 */
using DevExpress.IxriVik;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditVerticalRulerOptions : DXRichEditOptionsBase<VerticalRulerOptions> {
		public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(RichEditRulerVisibility), typeof(DXRichEditVerticalRulerOptions),
			new FrameworkPropertyMetadata(RichEditRulerVisibility.Auto,
				(d, e) => ((DXRichEditVerticalRulerOptions)d).OnVisibilityChanged((RichEditRulerVisibility)e.OldValue, (RichEditRulerVisibility)e.NewValue),
			(d, v) => {
				return ((DXRichEditVerticalRulerOptions)d).OnVisibilityCoerceValue((RichEditRulerVisibility)v);
			}));
		public DXRichEditVerticalRulerOptions()
			: base() {
		}
		private void OnVisibilityChanged(RichEditRulerVisibility oldValue, RichEditRulerVisibility newValue) {
		}
		/// <summary>
		/// After a write reported as done, this returns Source.Visibility so the property shows
		/// what Source holds; otherwise it returns the requested value.
		/// </summary>
		private object OnVisibilityCoerceValue(RichEditRulerVisibility value) {
			if (UpdateSourceProperty(() => Source.Visibility = value))
				return Source.Visibility;
			return value;
		}
		[Description("Gets or sets whether the vertical ruler is displayed. This is a dependency property.")]
		public RichEditRulerVisibility Visibility {
			get { return (RichEditRulerVisibility)GetValue(VisibilityProperty); }
			set { SetValue(VisibilityProperty, value); }
		}
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.Visibility = this.Visibility;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(VisibilityProperty, Source.Visibility);
		}
		/// <summary>
		/// Freezable uses this to create the instance that a clone is copied into.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditVerticalRulerOptions();
		}
	}
}
