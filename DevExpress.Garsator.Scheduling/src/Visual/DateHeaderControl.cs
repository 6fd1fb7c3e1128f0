/*
 * Day header whose hit-test type is DayHeader. It exposes a read-only IsToday flag copied from a
 * DateHeaderViewModel whenever the DataContext changes.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class DateHeaderControl : HeaderControl {
		public static readonly DependencyProperty IsTodayProperty;
		private static readonly DependencyPropertyKey IsTodayPropertyKey;

		public bool IsToday {
			get { return (bool)GetValue(IsTodayProperty); }
			private set { SetValue(IsTodayPropertyKey, value); }
		}

		static DateHeaderControl() {
			DependencyPropertyRegistrator<DateHeaderControl>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(HitTestBehavior.HitTestTypeProperty, SchedulerHitTestType.DayHeader)
				.RegisterReadOnly(x => x.IsToday, out IsTodayPropertyKey, out IsTodayProperty,
					false);
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
#pragma warning disable DX1502 // Use ReferenceEquals method to compare objects is suggested, since they are of type DependencyProperty
			// IsToday is read only when the DataContext changes to a DateHeaderViewModel. A null
			// or other DataContext leaves the previous value, and later changes on the same view
			// model are not picked up here.
			if (e.Property == FrameworkElement.DataContextProperty && e.NewValue is DateHeaderViewModel)
				IsToday = ((DateHeaderViewModel)e.NewValue).IsToday;
#pragma warning restore DX1502 // Use ReferenceEquals method to compare objects is suggested, since they are of type DependencyProperty
		}
	}
}
