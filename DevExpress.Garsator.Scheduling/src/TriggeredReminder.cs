/*
 * Pairs an appointment with one of its triggered reminders and produces localized text for how
 * long until, or since, the appointment starts. The caller passes the current time to
 * UpdateTimeBeforeAppointmentStart. That method truncates the time to the minute and rounds the
 * gap into whole weeks, days, hours or minutes through CalculateTimeSpan. It then publishes the
 * text with change notification so that bound views refresh.
 */
namespace DevExpress.Garsator.Scheduling {
    using System;
    using DevExpress.Garsator.Scheduling.Common;
    using DevExpress.XtraScheduler.Native;

    public class TriggeredReminder : Internal.NotifyPropertyChangedBase {
        string timeBeforeAppointmentStartDisplayText;
        internal TriggeredReminder(AppointmentItem item, ReminderItem reminder) {
            if(item == null || reminder == null)
                throw new ArgumentNullException();
            Appointment = item;
            Reminder = reminder;
        }
        public AppointmentItem Appointment { get; private set; }
        public ReminderItem Reminder { get; private set; }
        public DateTime AlertTime { get { return Reminder.AlertTime; } }
        public string TimeBeforeAppointmentStartDisplayText {
            get { return timeBeforeAppointmentStartDisplayText; }
            private set { SetProperty(ref timeBeforeAppointmentStartDisplayText, value, nameof(TimeBeforeAppointmentStartDisplayText)); }
        }
        /// <summary>
        /// Both are set during UpdateTimeBeforeAppointmentStart: the rounded gap and the unit used
        /// for the rounding.
        /// </summary>
        internal TimeSpan TimeBeforeAppointmentStart { get; set; }
        internal TimeSpan TimeBeforeAppointmentStartUnit { get; set; }

        internal void UpdateTimeBeforeAppointmentStart(DateTime currentTime) {
            // Seconds and smaller parts are dropped, so an appointment starting in the current
            // minute compares equal and shows the Now text.
            currentTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, currentTime.Hour, currentTime.Minute, 0);
            TimeBeforeAppointmentStart = CalculateTimeSpan(currentTime);
            if(Appointment.Start == currentTime) {
                TimeBeforeAppointmentStartDisplayText = SchedulerLocalizer.GetString(SchedulerStringId.RemindersWindow_Now);
                return;
            }
            var displayText = HumanReadableTimeSpanHelperWpf.ToString(TimeBeforeAppointmentStart);
            // A start before the current time uses the overdue format; otherwise the span text is
            // shown unchanged.
            var format = (Appointment.Start < currentTime) ? 
                SchedulerLocalizer.GetString(SchedulerStringId.RemindersWindow_OverdueTimeBeforeAppointmentStart)
                : "{0}";
            TimeBeforeAppointmentStartDisplayText = string.Format(format, displayText);
        }

        TimeSpan CalculateTimeSpan(DateTime currentTime) {
            // Only the size of the gap matters here, because the caller handles the direction; a
            // zero gap is treated as one MinuteSpan.
            var ticks = Math.Abs((Appointment.Start - currentTime).Ticks);
            TimeSpan ts = (ticks == 0) ? DateTimeHelper.MinuteSpan : TimeSpan.FromTicks(ticks);
            decimal number, divider;
            divider = DateTimeHelper.WeekSpan.Ticks;
            number = (decimal)ts.Ticks / divider;
            // Weeks are used only from two WeekSpans up, and the result is the rounded count times
            // seven days. Decimal.Round rounds halves to even, so a ratio of 2.5 gives 2.
            if(number >= 2) {
                TimeBeforeAppointmentStartUnit = DateTimeHelper.WeekSpan;
                return TimeSpan.FromDays(Decimal.ToInt32(Decimal.Round(number)) * 7);
            }
            divider = DateTimeHelper.DaySpan.Ticks;
            number = (decimal)ts.Ticks / divider;
            // Below two weeks and from one day up, the gap is counted in days; for example, if
            // DaySpan is one day, 37 hours gives 1.54, which rounds to 2 days.
            if(number >= 1) {
                TimeBeforeAppointmentStartUnit = DateTimeHelper.DaySpan;
                return TimeSpan.FromDays(Decimal.ToInt32(Decimal.Round(number)));
            }
            divider = DateTimeHelper.HourSpan.Ticks;
            number = (decimal)ts.Ticks / divider;
            if(number >= 1) {
                TimeBeforeAppointmentStartUnit = DateTimeHelper.HourSpan;
                return TimeSpan.FromHours(Decimal.ToInt32(Decimal.Round(number)));
            }
            divider = DateTimeHelper.MinuteSpan.Ticks;
            number = (decimal)ts.Ticks / divider;
            if(number >= 1) {
                TimeBeforeAppointmentStartUnit = DateTimeHelper.MinuteSpan;
                return TimeSpan.FromMinutes(Decimal.ToInt32(Decimal.Round(number)));
            }
            // A gap under one MinuteSpan, possible when the appointment start has seconds, is
            // returned unrounded and leaves TimeBeforeAppointmentStartUnit at its previous value.
            return ts;
        }
    }
}
