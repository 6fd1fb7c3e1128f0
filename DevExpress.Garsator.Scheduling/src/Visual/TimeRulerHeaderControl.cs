/*
 * Registers the time ruler header as a content presenter with its own default style that reports
 * hit tests as the ruler, so the header counts as part of the time ruler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Mvvm.UI.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
namespace DevExpress.Garsator.Scheduling.Visual {
    public class TimeRulerHeaderControl : ContentPresenter {
        static TimeRulerHeaderControl() {
            DependencyPropertyRegistrator<TimeRulerHeaderControl>.New()
                .OverrideDefaultStyleKey()
                .OverrideMetadata(HitTestBehavior.HitTestTypeProperty, SchedulerHitTestType.Ruler);
        }
    }
}
