/*
 * A templated WPF control that holds one report parameter in a dependency property with a null
 * default and no change callback. The static constructor registers it and overrides the default
 * style key, so the visuals come from a theme style.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ReportParameterPropertyGridControl : Control {
		public static readonly DependencyProperty ReportParameterProperty;
		static ReportParameterPropertyGridControl(){
			DependencyPropertyRegistrator<ReportParameterPropertyGridControl>.New()
				.Register(d => d.ReportParameter, out ReportParameterProperty, null)
				.OverrideDefaultStyleKey();
		}
		public IParameter ReportParameter {
			get { return (IParameter)GetValue(ReportParameterProperty); }
			set { SetValue(ReportParameterProperty, value); }
		}
	}
}
