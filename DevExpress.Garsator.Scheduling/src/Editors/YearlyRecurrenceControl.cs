/*
 * Yearly recurrence editor that builds a YearlyRecurrenceViewModel from the inherited
 * RecurrenceInfo and exposes it through Data, with its own default style key.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Editors {
    public class YearlyRecurrenceControl : RecurrenceInfoControlBase {
        public static readonly DependencyProperty DataProperty;

        public YearlyRecurrenceViewModel Data {
            get { return (YearlyRecurrenceViewModel)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        static YearlyRecurrenceControl() {
            var dProp = DependencyPropertyRegistrator<YearlyRecurrenceControl>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.Data, out DataProperty, null);
        }

        protected override void OnRecurrenceInfoChanged(IRecurrenceInfo oldValue, IRecurrenceInfo newValue) {
            base.OnRecurrenceInfoChanged(oldValue, newValue);
            // Each non-null RecurrenceInfo gets a fresh view model; setting RecurrenceInfo back to
            // null leaves the previous Data in place.
            if (newValue != null)
                Data = new YearlyRecurrenceViewModel(newValue);
        }
    }
}
