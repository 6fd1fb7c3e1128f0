/*
 * Weekday check editor that turns the inherited RecurrenceInfo into seven WeekDayViewModel
 * entries, ordered from FirstDayOfWeek. The list is rebuilt as a new collection at construction
 * and whenever FirstDayOfWeek or RecurrenceInfo changes, and is published through the read-only
 * WeekDaysSource.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Editors {
    public class WeekDaysCheckEdit : RecurrenceInfoControlBase {
        public static readonly DependencyProperty FirstDayOfWeekProperty;

        public static readonly DependencyProperty WeekDaysSourceProperty;
        static readonly DependencyPropertyKey WeekDaysSourcePropertyKey;

        public DayOfWeek FirstDayOfWeek {
            get { return (DayOfWeek)GetValue(FirstDayOfWeekProperty); }
            set { SetValue(FirstDayOfWeekProperty, value); }
        }

        public IEnumerable<WeekDayViewModel> WeekDaysSource {
            get { return (IEnumerable<WeekDayViewModel>)GetValue(WeekDaysSourceProperty); }
            private set { SetValue(WeekDaysSourcePropertyKey, value); }
        }

        static WeekDaysCheckEdit() {
            var dProp = DependencyPropertyRegistrator<WeekDaysCheckEdit>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.FirstDayOfWeek, out FirstDayOfWeekProperty, DayOfWeek.Sunday,
                    (x) => x.GenerateWeekDays())
                .RegisterReadOnly(x => x.WeekDaysSource, out WeekDaysSourcePropertyKey, out WeekDaysSourceProperty, null);
        }

        public WeekDaysCheckEdit() {
            // RecurrenceInfo is still null in a new instance, so this call returns early and
            // WeekDaysSource stays null until recurrence info is assigned.
            GenerateWeekDays();
        }

        protected override void OnRecurrenceInfoChanged(IRecurrenceInfo oldValue, IRecurrenceInfo newValue) {
            base.OnRecurrenceInfoChanged(oldValue, newValue);
            GenerateWeekDays();
        }

        private void GenerateWeekDays() {
            if (RecurrenceInfo == null)
                return;

            ObservableCollection<WeekDayViewModel> weekDayVMCollection = new ObservableCollection<WeekDayViewModel>();

            // Starts at the numeric value of FirstDayOfWeek and wraps with modulo 7: Monday (1)
            // yields 1, 2, 3, 4, 5, 6, 0, so Sunday comes last.
            int weekDayIndex = (int)FirstDayOfWeek;
            for (int i = 0; i < 7; i++) {
                weekDayVMCollection.Add(new WeekDayViewModel(RecurrenceInfo, (DayOfWeek)weekDayIndex));
                weekDayIndex++;
                weekDayIndex %= 7;
            }

            WeekDaysSource = weekDayVMCollection;
        }
    }
}
