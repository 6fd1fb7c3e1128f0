/*
 * Shows a glyph and splits the nullable GlyphSize into read-only GlyphHeight and GlyphWidth that
 * templates can bind to, with GlyphStretch defaulting to Uniform.
 */
using DevExpress.Mvvm.UI.Native;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Accordion {
	public class GlyphPresenter : ContentPresenter {
		#region static
		static GlyphPresenter() {
			DependencyPropertyRegistrator<GlyphPresenter>.New()
				.Register(x => x.GlyphSize, out GlyphSizeProperty, null, (d, e) => d.OnGlyphSizeChanged())
				.RegisterReadOnly(x => x.GlyphHeight, out GlyphHeightPropertyKey, out GlyphHeightProperty, double.NaN)
				.RegisterReadOnly(x => x.GlyphWidth, out GlyphWidthPropertyKey, out GlyphWidthProperty, double.NaN)
				.Register(x => x.GlyphStretch, out GlyphStretchProperty, Stretch.Uniform)
				.OverrideDefaultStyleKey();
		}
		#region GlyphSize
		public static readonly DependencyProperty GlyphSizeProperty;
		/// <summary>
		/// Only this callback writes the two read-only values. A size 16 wide by 24 high gives
		/// GlyphWidth 16 and GlyphHeight 24. Clearing GlyphSize sets both to NaN, which WPF layout
		/// treats as automatic sizing.
		/// </summary>
		private void OnGlyphSizeChanged() {
			if(GlyphSize.HasValue) {
				GlyphHeight = GlyphSize.Value.Height;
				GlyphWidth = GlyphSize.Value.Width;
			} else {
				GlyphHeight = double.NaN;
				GlyphWidth = double.NaN;
			}
		}
		#endregion
		#region GlyphHeight
		public static readonly DependencyProperty GlyphHeightProperty;
		/// <summary>
		/// The key stays private, so only OnGlyphSizeChanged can set the height.
		/// </summary>
		static readonly DependencyPropertyKey GlyphHeightPropertyKey;
		#endregion
		#region GlyphWidth
		public static readonly DependencyProperty GlyphWidthProperty;
		/// <summary>
		/// The key stays private, so only OnGlyphSizeChanged can set the width.
		/// </summary>
		static readonly DependencyPropertyKey GlyphWidthPropertyKey;
		#endregion
		#region GlyphStretch
		public static readonly DependencyProperty GlyphStretchProperty;
		#endregion
		#endregion
		public Size? GlyphSize {
			get { return (Size?)GetValue(GlyphSizeProperty); }
			set { SetValue(GlyphSizeProperty, value); }
		}
		public double GlyphHeight {
			get { return (double)GetValue(GlyphHeightProperty); }
			private set { SetValue(GlyphHeightPropertyKey, value); }
		}
		public double GlyphWidth {
			get { return (double)GetValue(GlyphWidthProperty); }
			private set { SetValue(GlyphWidthPropertyKey, value); }
		}
		public Stretch GlyphStretch {
			get { return (Stretch)GetValue(GlyphStretchProperty); }
			set { SetValue(GlyphStretchProperty, value); }
		}
	}
}
