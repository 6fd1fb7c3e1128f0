/*
 * Weekly recurrence editor that adds only a FirstDayOfWeek property, defaulting to Sunday, plus
 * its own default style key. Unlike the monthly and yearly editors, it does not react to
 * RecurrenceInfo changes itself.
 */
using DevExpress.Mvvm.UI.Native;
using System;

namespace DevExpress.Garsator.Scheduling.Editors {
    using DevExpress.XtraScheduler;
    using System.Windows;
    using System.Windows.Controls;

    public class WeeklyRecurrenceControl : RecurrenceInfoControlBase {
        public static readonly DependencyProperty FirstDayOfWeekProperty;
        public DayOfWeek FirstDayOfWeek {
            get { return (DayOfWeek)GetValue(FirstDayOfWeekProperty); }
            set { SetValue(FirstDayOfWeekProperty, value); }
        }

        static WeeklyRecurrenceControl() {
            var dProp = DependencyPropertyRegistrator<WeeklyRecurrenceControl>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.FirstDayOfWeek, out FirstDayOfWeekProperty, DayOfWeek.Sunday);
        }
    }
}
