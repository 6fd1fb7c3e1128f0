/*
 * A control with no logic of its own beyond an Orientation property, so its look comes from its
 * default style.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.XtraScheduler;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class TimeIndicatorControl : Control {
		public Orientation Orientation {
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}
		public static readonly DependencyProperty OrientationProperty;
		/// <summary>
		/// Overrides the default style key so the style for this type applies; Orientation defaults
		/// to Horizontal.
		/// </summary>
		static TimeIndicatorControl() {
			DependencyPropertyRegistrator<TimeIndicatorControl>.New()
				.OverrideDefaultStyleKey()
				.Register(owner => owner.Orientation, out OrientationProperty, Orientation.Horizontal)
				;
		}
	}
}
