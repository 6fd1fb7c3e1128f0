/*
 * Holds an editable copy of an appointment's time interval for an edit dialog, shows its start and
 * end in the time zone chosen there, and validates each date and time field through
 * IDataErrorInfo. The constructor loads from the appointment. After SubscribePropertyChanged,
 * appointment changes reload the view model. Each property setter writes into timeInterval, raises
 * notifications, then pushes the result back with UpdateAppointmentByViewModel. updateLocker stops
 * these two directions from triggering each other, and the push-back skips Start or End while
 * their fields report errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.Mvvm;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.Garsator.Scheduling {
    public class AppointmentWindowTimeIntervalViewModel : BindableBase, IDataErrorInfo {
        /// <summary>
        /// Shared by both sync methods: while one holds it, the other returns at once, so writing
        /// the appointment (which raises PropertyChanged) does not reload the view model mid-write.
        /// </summary>
        readonly Locker updateLocker = new Locker();
        /// <summary>
        /// Only changes to these appointment properties cause a reload; all others are ignored.
        /// </summary>
        readonly List<string> appointmentProperties = new List<string> { "TimeZoneId", "Interval", "AllDay", "Start", "End" };

        DateTimeRange limitInterval;
        /// <summary>
        /// Working copy that every date property reads and writes; each reload replaces it,
        /// discarding edits not yet pushed to the appointment.
        /// </summary>
        TimeInterval timeInterval;
        TimeZoneEngine timeZoneEngine;
        TimeZoneInfo timeZone;
        /// <summary>
        /// Set by every GetError call, so IDataErrorInfo.Error reflects whichever field was queried
        /// last.
        /// </summary>
        string errorMessage;
        AppointmentItem editAppointment;
        SchedulerControl scheduler;

        /// <summary>
        /// Loads state but does not subscribe; callers must pair SubscribePropertyChanged with
        /// UnSubscribePropertyChanged to attach and detach the handler.
        /// </summary>
        public AppointmentWindowTimeIntervalViewModel(AppointmentEditViewModel formViewModel) {
            scheduler = formViewModel.Scheduler;
            editAppointment = formViewModel.EditAppointment;
            UpdateViewModelByAppointment();
        }

        internal void SubscribePropertyChanged() {
            editAppointment.PropertyChanged += EditAppointment_PropertyChanged;
        }

        internal void UnSubscribePropertyChanged() {
            editAppointment.PropertyChanged -= EditAppointment_PropertyChanged;
        }

        private void EditAppointment_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(appointmentProperties.Contains(e.PropertyName))
                UpdateViewModelByAppointment();
        }

        private void UpdateViewModelByAppointment() {
            if(updateLocker.IsLocked) return;
            updateLocker.Lock();

            limitInterval = scheduler.LimitInterval;
            timeInterval = editAppointment.ToTimeInterval();
            timeInterval.AllowValidateDuration = false;
            timeZoneEngine = scheduler.TimeZoneEngine;
            // A null or empty TimeZoneId gives a null timeZone, which GetTimeZoneId then resolves
            // to the scheduler's operation time zone.
            timeZone = string.IsNullOrEmpty(editAppointment.TimeZoneId) ? null : TimeZoneEngineBase.FindSystemTimeZoneById(editAppointment.TimeZoneId);
          	// Feeds the interval's own start back through the InnerStart setter, so a non-all-day
          	// start passes through FromClientTime with the current zone; an all-day start stays as
          	// it is.
          	InnerStart = timeInterval.InnerStart;
            
            updateLocker.Unlock();
        }

        /// <summary>
        /// AllDay and TimeZoneId are always written; Start only when StartDate and StartTime have
        /// no error, and End only when EndDate and EndTime also pass, as InnerStart plus
        /// InnerDuration. Each GetError call here also overwrites errorMessage.
        /// </summary>
        private void UpdateAppointmentByViewModel() {
            if(updateLocker.IsLocked) return;
            updateLocker.Lock();
            editAppointment.AllDay = AllDay;
            if(string.IsNullOrWhiteSpace(GetError(nameof(StartDate))) && string.IsNullOrWhiteSpace(GetError(nameof(StartTime)))) {
                editAppointment.Start = InnerStart;
                if (string.IsNullOrWhiteSpace(GetError(nameof(EndDate))) && string.IsNullOrWhiteSpace(GetError(nameof(EndTime)))) {
                    editAppointment.End = InnerStart + InnerDuration;
                }
            }
            // A null zone is stored as an empty string, which the reload maps back to null.
            editAppointment.TimeZoneId = TimeZone == null ? string.Empty : TimeZone.Id;
            updateLocker.Unlock();
        }

        #region Properties

        public DateTime StartDate {
            get { return Start.Date; }
            set {
                // Keeps the current time of day and replaces only the date.
                Start = value + StartTime;
                RaisePropertyChanged(() => StartDate);
                RaisePropertyChanged(() => StartTime);
                RaisePropertyChanged(() => EndDate);
                UpdateAppointmentByViewModel();
            }
        }

        public TimeSpan StartTime {
            get { return Start.TimeOfDay; }
            set {
                Start = StartDate + value;
                RaisePropertyChanged(() => StartTime);
                RaisePropertyChanged(() => EndTime);
                UpdateAppointmentByViewModel();
            }
        }

        public DateTime EndDate {
            get { return DisplayEnd.Date; }
            set {
                // For all-day items the shown end date is one day before the stored End (see
                // DisplayEnd), so a day is added back: picking day 12 stores day 13 plus EndTime.
                End = (AllDay ? value.AddDays(1) : value) + EndTime;
                RaisePropertyChanged(() => EndDate);
                RaisePropertyChanged(() => EndTime);
                UpdateAppointmentByViewModel();
            }
        }

        public TimeSpan EndTime {
            get { return DisplayEnd.TimeOfDay; }
            set {
                End = EndDate + value;
                RaisePropertyChanged(() => EndTime);
                RaisePropertyChanged(() => EndDate);
                UpdateAppointmentByViewModel();
            }
        }

        public TimeZoneInfo TimeZone {
            get { return timeZone; }
            set {
                var newTimeZone = value;
                // Returns without notifying or writing back when both zones are null or equal.
                if(timeZone == null && newTimeZone == null || timeZone != null && timeZone.Equals(newTimeZone)) return;
                timeZone = newTimeZone;
                RaisePropertyChanged(() => TimeZone);
                UpdateAppointmentByViewModel();
            }
        }

        /// <summary>
        /// Notifies every date property and TimeZone, because DisplayEnd and the zone conversion of
        /// InnerStart both depend on this flag.
        /// </summary>
        internal bool AllDay {
            get { return timeInterval.AllDay; }
            set {
                bool newValue = value;
                if(AllDay == newValue) return;
                timeInterval.AllDay = newValue;
                RaisePropertyChanged(() => AllDay);
                RaisePropertyChanged(() => TimeZone);
                RaisePropertyChanged(() => StartDate);
                RaisePropertyChanged(() => StartTime);
                RaisePropertyChanged(() => EndDate);
                RaisePropertyChanged(() => EndTime);
                UpdateAppointmentByViewModel();
            }
        }

        /// <summary>
        /// Converted only for non-all-day items: ToClientTime on read, FromClientTime on write. The
        /// setter raises no notification and does not write to the appointment.
        /// </summary>
        internal DateTime InnerStart {
            get {
                if(!AllDay) return ToClientTime(timeInterval.InnerStart);
                return timeInterval.InnerStart;
            }
            set {
                DateTime val = AllDay ? value : FromClientTime(value);
                if(val == timeInterval.InnerStart) return;
                timeInterval.InnerStart = val;
            }
        }

        internal TimeSpan InnerDuration {
            get { return timeInterval.InnerDuration; }
        }

        internal DateTime Start {
            get { return timeInterval.Start; }
            set { timeInterval.Start = value; }
        }

        internal DateTime End {
            get { return timeInterval.End; }
            set { timeInterval.End = value; }
        }

        internal DateTime DisplayEnd {
            // An all-day End is exclusive. An item stored as ending day 11 at 00:00 is shown
            // ending on day 10.
            get { return AllDay ? End.AddDays(-1) : End; }
        }

        #endregion Properties

        #region Validation

        /// <summary>
        /// The Date variants compare calendar dates only; the DateTime variants compare full values
        /// against limitInterval.
        /// </summary>
        private bool HasIntervalDateError {
            get { return HasIntervalValidationError(StartDate, EndDate); }
        }
        private bool HasIntervalDateTimeError {
            get { return HasIntervalValidationError(Start, End); }
        }

        private bool HasLimitIntervalDateError {
            get { return HasLimitIntervalValidationError(StartDate, EndDate, limitInterval.Start.Date, limitInterval.End.Date); }
        }

        private bool HasLimitIntervalDateTimeError {
            get { return HasLimitIntervalValidationError(Start, End, limitInterval.Start, limitInterval.End); }
        }

        string IDataErrorInfo.Error {
            get { return errorMessage; }
        }

        string IDataErrorInfo.this[string columnName] {
            get { return GetError(columnName); }
        }

        /// <summary>
        /// Date fields report date-level errors; a time field stays clear while a date-level error
        /// exists, so only one field shows it. For an end field, end-before-start is checked before
        /// the limit. Unknown names return an empty string. Example: a start date one day before
        /// the limit gives StartDate the limit message and StartTime an empty one.
        /// </summary>
        private string GetError(string columnName) {
			if(columnName.Equals(nameof(StartDate)))
		{
		if (HasLimitIntervalDateError) return SetValidateLimitIntervalException();
		return ResetErrorMessage();
		}
		if(columnName.Equals(nameof(StartTime)))
		{
		if (HasLimitIntervalDateError) return ResetErrorMessage();
		if (HasLimitIntervalDateTimeError) return SetValidateLimitIntervalException();
		return ResetErrorMessage();
		}
		if(columnName.Equals(nameof(EndDate)))
		{
		if (HasIntervalDateError) return SetValidateIntervalException();
		if (HasLimitIntervalDateError) return SetValidateLimitIntervalException();
		return ResetErrorMessage();
		}
		if(columnName.Equals(nameof(EndTime)))
		{
		if (HasIntervalDateError || HasLimitIntervalDateError) return ResetErrorMessage();
		if (HasIntervalDateTimeError) return SetValidateIntervalException();
		if (HasLimitIntervalDateTimeError) return SetValidateLimitIntervalException();
		return ResetErrorMessage();
		}
		return ResetErrorMessage();
		}

        private bool HasIntervalValidationError(DateTime start, DateTime end) {
            // An end equal to the start is valid.
            return end < start;
        }

        private bool HasLimitIntervalValidationError(DateTime start, DateTime end, DateTime limitStart, DateTime limitEnd) {
            // Boundaries are inclusive: values equal to the limit start or end pass.
            return start < limitStart || end > limitEnd;
        }

        private string SetValidateIntervalException() {
            errorMessage = SchedulerLocalizer.GetString(SchedulerStringId.Msg_InvalidEndDate);
            return errorMessage;
        }

        private string SetValidateLimitIntervalException() {
            errorMessage = SchedulerLocalizer.GetString(SchedulerStringId.Msg_DateOutsideLimitInterval);
            return errorMessage;
        }
        private string ResetErrorMessage() {
            errorMessage = string.Empty;
            return errorMessage;
        }

        #endregion Validation

        #region Methods

        internal void SetDefaultTimeZone() {
            // Goes through the TimeZone setter, so a null zone is replaced and pushed to the
            // appointment.
            if(TimeZone == null) TimeZone = timeZoneEngine.OperationTimeZone;
        }

        internal bool IsDefaultTimeZone() {
            // Returns false when TimeZone is null, because TimeZoneInfo.Equals returns false for
            // null.
            return timeZoneEngine.OperationTimeZone.Equals(TimeZone);
        }

        internal string GetTimeZoneId() {
            if(TimeZone != null) return TimeZone.Id;
            return timeZoneEngine.OperationTimeZone.Id;
        }

        internal TimeInterval ToTimeInterval() {
            return timeInterval.Clone(true);
        }

        /// <summary>
        /// AllDay is set first so the InnerStart setter converts using the new flag. Only the
        /// AllDay setter writes to the appointment here, and only when the flag changes, before
        /// Start and End are set.
        /// </summary>
        internal void ApplyInterval(TimeInterval newInterval) {
            AllDay = newInterval.AllDay;
            Start = newInterval.Start;
            End = newInterval.End;
            InnerStart = newInterval.InnerStart;
            RaisePropertyChanged(() => AllDay);
            RaisePropertyChanged(() => StartDate);
            RaisePropertyChanged(() => StartTime);
            RaisePropertyChanged(() => EndDate);
            RaisePropertyChanged(() => EndTime);
        }

        private DateTime FromClientTime(DateTime dateTime) {
            // Both conversions use the chosen zone, falling back to the operation zone.
            return timeZoneEngine.FromOperationTime(dateTime, GetTimeZoneId());
        }

        private DateTime ToClientTime(DateTime dateTime) {
            return timeZoneEngine.ToOperationTime(dateTime, GetTimeZoneId());
        }

        #endregion Methods
    }
}
