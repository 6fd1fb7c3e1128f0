/*
 * Resource header that only sets its own default style key and the ResourceHeader hit-test type on
 * top of HeaderControl.
 */
using DevExpress.Mvvm.UI.Native;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class ResourceHeaderControl : HeaderControl {
		static ResourceHeaderControl() {
			DependencyPropertyRegistrator<ResourceHeaderControl>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(HitTestBehavior.HitTestTypeProperty, SchedulerHitTestType.ResourceHeader);
		}
	}
}
