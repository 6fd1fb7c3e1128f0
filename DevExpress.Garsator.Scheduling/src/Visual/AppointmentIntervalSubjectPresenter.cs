/*
 * Builds one line of text for an appointment from its time interval, its subject, and whether a
 * location will be shown. Appointment values come from the view-model binder, and display flags
 * and format strings come from the appointment control. Each callback stores its value and calls
 * Update, which rebuilds Text from all the cached fields.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling.Visual
{
    public class AppointmentIntervalSubjectPresenter : FastTextBlock, INotifyDependencyPropertyChanged
    {
        readonly AppointmentViewModelProvider<AppointmentIntervalSubjectPresenter> vmProvider;
        readonly AppointmentControlProvider<AppointmentIntervalSubjectPresenter> acProvider;

        DateTimeRange aptInterval;
        DateTimeRange aptVisibleInterval;
        string aptSubject;
        string aptLocation;
        bool acShowInterval;
        string acIntervalStringFormat;
        string acFullIntervalStringFormat;
        bool acShowLocation;

        public AppointmentIntervalSubjectPresenter()
        {
            vmProvider = new AppointmentViewModelProvider<AppointmentIntervalSubjectPresenter>(this, binder => binder
                .BindOneWay(SR.AppointmentViewModel.Appointment, "Interval", (x, v) =>
                {
                    x.aptInterval = (DateTimeRange)v;
                    Update();
                }, DateTimeRange.Empty)
                .BindOneWay(SR.AppointmentViewModel.VisibleInterval, (x, v) =>
                {
                    aptVisibleInterval = (DateTimeRange)v;
                    Update();
                }, DateTimeRange.Empty)
                .BindOneWay(SR.AppointmentViewModel.Appointment, "Subject", (x, v) =>
                {
                    x.aptSubject = v as string;
                    Update();
                }, null)
                .BindOneWay(SR.AppointmentViewModel.Appointment, "Location", (x, v) =>
                {
                    x.aptLocation = v as string;
                    Update();
                }, null)
            );

            acProvider = new AppointmentControlProvider<AppointmentIntervalSubjectPresenter>(this, x =>
                Update(x), (x, e) =>
            {
                // Only these four control properties affect the text; other property changes on
                // the control do not rebuild it.
                if (e.Property == AppointmentControlBase.ActualShowIntervalProperty
                    || e.Property == AppointmentControlBase.ActualIntervalStringFormatProperty
                    || e.Property == AppointmentControlBase.ActualFullIntervalStringFormatProperty
                    || e.Property == AppointmentControlBase.ActualShowLocationProperty)
                {
                    Update(x);
                }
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
            acShowInterval = ac.ActualShowInterval;
            acIntervalStringFormat = ac.ActualIntervalStringFormat;
            acFullIntervalStringFormat = ac.ActualFullIntervalStringFormat;
            acShowLocation = ac.ActualShowLocation;
            Update();
        }

        void Update()
        {
            // The full format is chosen when the appointment starts before or ends after the
            // visible interval. For example, an appointment ending at 10:00 the next day, shown in
            // a visible interval that ends at midnight, uses acFullIntervalStringFormat.
            string acIntervalFormat = aptInterval.Start < aptVisibleInterval.Start
                                      || aptInterval.End > aptVisibleInterval.End
                                      ? acFullIntervalStringFormat
                                      : acIntervalStringFormat;

            // When the interval is hidden, intervalText is null and the text falls back to the
            // subject alone.
            string intervalText = acShowInterval ? FormatHelper.SafeStringFormat(acIntervalFormat, aptInterval.Start, aptInterval.End) : null;
            
            // The location itself is never added to Text; a trailing "; " only marks that a
            // non-empty location is to be shown. For example, interval text "9:00-10:00" and
            // subject "Call" give "9:00-10:00 Call; ". A null subject concatenates as empty, so
            // the result can be just "; ".
            bool showLocation = acShowLocation && !string.IsNullOrEmpty(aptLocation);
            if(string.IsNullOrEmpty(intervalText))
                Text = !showLocation ? aptSubject : aptSubject + "; ";
            else Text = !showLocation ? intervalText + " " + aptSubject : intervalText + " " + aptSubject + "; ";
        }
    }
}
