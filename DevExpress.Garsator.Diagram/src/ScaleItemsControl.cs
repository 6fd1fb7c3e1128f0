/*
 * Items control with a Scale dependency property, default 1.0, that makes layout measure again
 * whenever it changes. Its default style is keyed to this class.
 */
using DevExpress.Diagram.Core;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.Diagram {
	public class ScaleItemsControl:ItemsControl {
		public static readonly DependencyProperty ScaleProperty;
		public double Scale {
			get { return (double)GetValue(ScaleProperty); }
			set { SetValue(ScaleProperty, value); }
		}
		static ScaleItemsControl() {
			DependencyPropertyRegistrator<ScaleItemsControl>.New()
			.Register(x => x.Scale, out ScaleProperty, 1.0, FrameworkPropertyMetadataOptions.AffectsMeasure)
			.OverrideDefaultStyleKey();
		}
	}
}
