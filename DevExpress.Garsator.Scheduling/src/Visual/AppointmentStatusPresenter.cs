/*
 * Fills its background with the brush at the appointment's Status.Brush path. It is shown only
 * while the appointment control's ActualShowStatus is on and a brush is present. The brush comes
 * from the view-model binding and the flag from the control provider, and both paths end in
 * Update.
 */
using DevExpress.Mvvm.Native;
using DevExpress.XtraScheduler;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class AppointmentStatusPresenter : System.Windows.Controls.Border, INotifyDependencyPropertyChanged {
		readonly AppointmentViewModelProvider<AppointmentStatusPresenter> vmProvider;
		readonly AppointmentControlProvider<AppointmentStatusPresenter> acProvider;
		Brush aptStatusBrush;
		bool acShowStatus;
		public AppointmentStatusPresenter() {
			vmProvider = new AppointmentViewModelProvider<AppointmentStatusPresenter>(this, binder =>
				binder.BindOneWay(null, new[] { SR.AppointmentViewModel.Status, "Brush" }, ((x, v) => {
					aptStatusBrush = v as Brush;
					Update();
				})), null);
			acProvider = new AppointmentControlProvider<AppointmentStatusPresenter>(this, x => Update(x), (x, e) => {
				if (e.Property == AppointmentControlBase.ActualShowStatusProperty) Update(x);
			});
		}
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			DependencyPropertyChanged?.Invoke(this, e);
		}
		void Update(AppointmentControlBase ac) {
			acShowStatus = ac.ActualShowStatus;
			Update();
		}
		void Update() {
			var visibility = acShowStatus && aptStatusBrush != null;
			// Uses Hidden rather than Collapsed, so the border keeps its layout space when the
			// status is off. The background is assigned either way.
			Visibility = visibility ? Visibility.Visible : Visibility.Hidden;
			Background = aptStatusBrush;
		}
	}
}
