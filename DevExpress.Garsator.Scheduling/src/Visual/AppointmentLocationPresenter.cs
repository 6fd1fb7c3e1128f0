/*
 * Shows an appointment's location and hides itself when the control's ActualShowLocation is off or
 * the location is null or empty. The location comes from the view-model binder and the flag from
 * the appointment control, and both feed Update.
 */
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling.Visual
{
    public class AppointmentLocationPresenter : FastTextBlock, INotifyDependencyPropertyChanged
    {
        readonly AppointmentViewModelProvider<AppointmentLocationPresenter> vmProvider;
        readonly AppointmentControlProvider<AppointmentLocationPresenter> acProvider;

        string aptLocation;
        bool acShowLocation;

        public AppointmentLocationPresenter()
        {
            vmProvider = new AppointmentViewModelProvider<AppointmentLocationPresenter>(this, binder => binder
                .BindOneWay(SR.AppointmentViewModel.Appointment, "Location", (x, v) =>
                {
                    aptLocation = v as string;
                    Update();
                }, null)
            );

            acProvider = new AppointmentControlProvider<AppointmentLocationPresenter>(this, x => Update(x),
                (x, e) =>
                {
                    // Only a change of ActualShowLocation on the control triggers an update.
                    if (e.Property == AppointmentControlBase.ActualShowLocationProperty)
                        Update(x);
                });
        }

        public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (DependencyPropertyChanged != null)
                DependencyPropertyChanged(this, e);
        }

        void Update(AppointmentControlBase ac)
        {
            acShowLocation = ac.ActualShowLocation;
            Update();
        }

        void Update()
        {
            bool showLocation = acShowLocation && !string.IsNullOrEmpty(aptLocation);
            // Text is set even while the presenter is collapsed, so it is already current when the
            // flag makes the presenter visible.
            Visibility = showLocation ? Visibility.Visible : Visibility.Collapsed;
            Text = aptLocation;
        }
    }
}
