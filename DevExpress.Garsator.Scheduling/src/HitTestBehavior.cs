/*
 * Declares two attached properties that tag elements with a nullable scheduler hit-test type and a
 * nullable WPF HitTestFilterBehavior, each with the usual static get and set accessors. Both are
 * registered with no metadata, so their default value is null and an element that was never tagged
 * reads back null from either getter.
 */
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Scheduling {
	public static class HitTestBehavior {
		public static readonly DependencyProperty HitTestTypeProperty =
		   DependencyProperty.RegisterAttached("HitTestType", typeof(SchedulerHitTestType?),
		   typeof(HitTestBehavior), null);
		public static readonly DependencyProperty HitTestFilterBehaviorProperty =
		   DependencyProperty.RegisterAttached("HitTestFilterBehavior", typeof(HitTestFilterBehavior?),
		   typeof(HitTestBehavior), null);
		public static SchedulerHitTestType? GetHitTestType(DependencyObject obj) {
			return (SchedulerHitTestType?)obj.GetValue(HitTestTypeProperty);
		}
		public static void SetHitTestType(DependencyObject obj, SchedulerHitTestType? value) {
			obj.SetValue(HitTestTypeProperty, value);
		}
		public static HitTestFilterBehavior? GetHitTestFilterBehavior(DependencyObject obj) {
			return (HitTestFilterBehavior?)obj.GetValue(HitTestFilterBehaviorProperty);
		}
		public static void SetHitTestFilterBehavior(DependencyObject obj, HitTestFilterBehavior? value) {
			obj.SetValue(HitTestFilterBehaviorProperty, value);
		}
	}
}
