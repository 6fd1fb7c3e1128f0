/*
 * Sets its text to the appointment's subject, adding "; " when the control shows the location and
 * the location is non-empty. Subject and location come from view-model bindings, and the show flag
 * comes from the control's ActualShowLocation; each change reruns Update.
 */
using DevExpress.Mvvm.Native;
using DevExpress.XtraScheduler;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class AppointmentSubjectPresenter : FastTextBlock, INotifyDependencyPropertyChanged {
		readonly AppointmentViewModelProvider<AppointmentSubjectPresenter> vmProvider;
		readonly AppointmentControlProvider<AppointmentSubjectPresenter> acProvider;
		string aptSubject, aptLocation;
		bool acShowLocation;
		public AppointmentSubjectPresenter() {
			vmProvider = new AppointmentViewModelProvider<AppointmentSubjectPresenter>(this, binder =>
				binder.BindOneWay(null, new[] { SR.AppointmentViewModel.Appointment, "Subject" }, (x, v) => {
					x.aptSubject = v as string;
					Update();
				})
				.BindOneWay(null, new[] { SR.AppointmentViewModel.Appointment, "Location" }, (x, v) => {
					x.aptLocation = v as string;
					Update();
				}), null);
			acProvider = new AppointmentControlProvider<AppointmentSubjectPresenter>(this, x => Update(x), (x, e) => {
				if (e.Property == AppointmentControlBase.ActualShowLocationProperty) Update(x);
			});
		}
		public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			DependencyPropertyChanged?.Invoke(this, e);
		}
		void Update(AppointmentControlBase ac) {
			acShowLocation = ac.ActualShowLocation;
			Update();
		}
		void Update() {
			// For example, subject Meeting with location Room 1 shown gives "Meeting; ". The
			// location text itself is not added, and a null subject with a shown location yields
			// "; ".
			var add = acShowLocation && !string.IsNullOrEmpty(aptLocation);
			Text = add ? aptSubject + "; " : aptSubject;
		}
	}
}
