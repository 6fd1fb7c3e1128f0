/*
 * Registers the time marker as a control with a default style that can't take keyboard focus and
 * reports hit tests as the ruler, so clicks on the marker resolve like clicks on the time ruler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.XtraScheduler.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;
using DevExpress.Utils;
namespace DevExpress.Garsator.Scheduling.Visual {
    public class TimeMarkerControl : Control {
        static TimeMarkerControl() {
            DependencyPropertyRegistrator<TimeMarkerControl>.New()
                .OverrideDefaultStyleKey()
                .OverrideMetadata(Control.FocusableProperty, false)
                .OverrideMetadata(HitTestBehavior.HitTestTypeProperty, SchedulerHitTestType.Ruler);
        }
    }
}
