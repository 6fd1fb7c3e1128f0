/*
 * Combo box for a WeekDays value that keeps the DayOfWeek property and the selected list item in
 * step in both directions. Its static constructor also runs the WeekDaysEditSettings registration
 * on first use of the type.
 */
namespace DevExpress.Garsator.Scheduling.Editors {
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Editors.Helpers;
    using DevExpress.Garsator.Editors.Internal;
    using DevExpress.Garsator.Editors.Native;
    using DevExpress.Garsator.Editors.Settings;
    using DevExpress.Garsator.Grid;
    using DevExpress.XtraScheduler;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    public class WeekDaysEdit : NamedElementComboBoxEdit {
        public static readonly DependencyProperty DayOfWeekProperty;

        public WeekDays DayOfWeek {
            get { return (WeekDays)GetValue(DayOfWeekProperty); }
            set { SetValue(DayOfWeekProperty, value); }
        }

        static WeekDaysEdit() {
            var dProp = DependencyPropertyRegistrator<WeekDaysEdit>.New()
                .Register(x => x.DayOfWeek, out DayOfWeekProperty, WeekDays.EveryDay,
                    (x, oldValue, newValue) => x.OnDayOfWeekChanged(oldValue, newValue));

            WeekDaysEditSettings.RegisterCustomEdit();
        }

        protected override void OnSelectedItemChanged(object oldValue, object newValue) {
            base.OnSelectedItemChanged(oldValue, newValue);
            var namedElement = newValue as NamedElement;
            // Only items whose Id is a WeekDays value update DayOfWeek; any other selection, or a
            // cleared selection, leaves it unchanged.
            if(namedElement != null && namedElement.Id != null && namedElement.Id is WeekDays) 
                DayOfWeek = (WeekDays)namedElement.Id;
        }

        void OnDayOfWeekChanged(WeekDays oldValue, WeekDays newValue) 
            => SelectedItem = ((LookUpEditSettingsBase)Settings).GetItemFromValue(newValue);
    }
}
