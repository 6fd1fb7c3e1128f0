/*
 * Monthly recurrence editor that builds a MonthlyRecurrenceViewModel from the inherited
 * RecurrenceInfo and exposes it through Data, with its own default style key.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Editors {
    public class MonthlyRecurrenceControl : RecurrenceInfoControlBase {
        public static readonly DependencyProperty DataProperty;

        public MonthlyRecurrenceViewModel Data {
            get { return (MonthlyRecurrenceViewModel)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        static MonthlyRecurrenceControl() {
            var dProp = DependencyPropertyRegistrator<MonthlyRecurrenceControl>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.Data, out DataProperty, null);
        }

        protected override void OnRecurrenceInfoChanged(IRecurrenceInfo oldValue, IRecurrenceInfo newValue) {
            base.OnRecurrenceInfoChanged(oldValue, newValue);
            // Each non-null RecurrenceInfo gets a fresh view model; setting RecurrenceInfo back to
            // null leaves the previous Data in place.
            if (newValue != null)
                Data = new MonthlyRecurrenceViewModel(newValue);
        }
    }
}
