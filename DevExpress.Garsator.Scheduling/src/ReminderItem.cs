/*
 * Represents a reminder tied to an appointment and to the scheduler that owns it. Init links the
 * reminder to both and refuses to move it to a different appointment; UnInit clears the links.
 * While unlinked, Dismissed and IsDisposed report true and Subject is null, and Dismiss or the
 * single-argument Snooze throw. Dismiss and Snooze hand the actual work to the scheduler. Changing
 * TimeBeforeStart resets AlertTime to DateTime.MinValue, which makes AlertTimeExpired true for any
 * current time until a new alert time is assigned.
 */
using DevExpress.Data;
using DevExpress.XtraScheduler;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	public class ReminderItem : NotifyPropertyChangedBase {
		private readonly ExpandoDictionaryObject customFields = new ExpandoDictionaryObject();
		private DateTime alertTime;
		private TimeSpan timeBeforeStart;
		private SchedulerControl scheduler;
		private AppointmentItem appointment;
		public ReminderItem() {
		}
		public ReminderItem(TimeSpan timeBeforeStart) {
			this.TimeBeforeStart = timeBeforeStart;
		}
		public DateTime AlertTime {
			get { return this.alertTime; }
			set { SetProperty(ref alertTime, value, "AlertTime"); }
		}
		public TimeSpan TimeBeforeStart {
			get { return this.timeBeforeStart; }
			set { SetProperty(ref timeBeforeStart, value, "TimeBeforeStart", () => OnTimeBeforeStartChanged()); }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AppointmentItem Appointment {
			get { return appointment; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string Subject { get { return appointment == null ? null : appointment.Subject; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool Dismissed { get { return appointment == null; } }
		internal void Init(SchedulerControl scheduler, AppointmentItem appointment) {
			// Calling Init again with the same appointment is allowed and only replaces the
			// scheduler. Passing a different appointment while one is set throws, so the reminder
			// must be passed to UnInit before it can move.
			if(this.appointment != null && this.appointment != appointment)
				throw new InvalidOperationException("This reminder is already assigned to an appointment.");
			this.scheduler = scheduler;
			this.appointment = appointment;
		}
		internal void UnInit() {
			this.scheduler = null;
			this.appointment = null;
		}
		/// <summary>
		/// Copies the alert time, lead time and scheduler field by field, bypassing the setters, so
		/// no notifications fire and AlertTime is not reset. The copy is attached to the given
		/// appointment.
		/// </summary>
		internal ReminderItem Clone(AppointmentItem onwer) {
			ReminderItem result = new ReminderItem();
			result.alertTime = alertTime;
			result.timeBeforeStart = timeBeforeStart;
			result.scheduler = scheduler;
			result.appointment = onwer;
			return result;
		}
		void OnTimeBeforeStartChanged() {
			// Assigned through the property, so an AlertTime change notification fires along with
			// the TimeBeforeStart one.
			this.AlertTime = DateTime.MinValue;
		}
		public bool AlertTimeExpired(DateTime currentTime) {
			// Inclusive check: an alert time equal to currentTime already counts as expired.
			if(this.alertTime <= currentTime)
				return true;
			else
				return false;
		}
		public void Dismiss() {
			if(scheduler == null)
				throw new InvalidOperationException("Reminder is not attached. Assign the reminder to the Appointment before performing  this action.");
			scheduler.DismissReminder(this);
		}
		public bool Snooze(TimeSpan remindAfter) {
			if(scheduler == null)
				throw new InvalidOperationException("Reminder is not attached. Assign the reminder to the Appointment before performing  this action.");
			scheduler.SnoozeReminder(this, remindAfter);
			return true;
		}
		public bool Snooze(DateTime now, TimeSpan remindAfter) {
			scheduler.SnoozeReminder(this, remindAfter);
			return true;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool CanAlert(DateTime after, int checkInterval) {
			// after must not be earlier than AlertTime. Without an appointment the reminder never
			// alerts. Normal and changed occurrences always alert and deleted occurrences never
			// do; any other type falls through to the window check below.
			if(after < AlertTime)
				throw new ArgumentException("after");
			if(appointment == null)
				return false;
			if(appointment.Type == AppointmentType.Normal)
				return true;
			if(appointment.Type == AppointmentType.DeletedOccurrence)
				return false;
			if(appointment.Type == AppointmentType.ChangedOccurrence)
				return true;
			// For the remaining types, an alert is allowed only while after is before AlertTime
			// plus TimeBeforeStart plus checkInterval milliseconds. Example: alert at 9:45, lead
			// 15 minutes and interval 1000 give a cut-off of 10:00:01.
			DateTime patternReminderTime = DevExpress.XtraScheduler.Native.DateTimeHelper.AddTimeSpanWithoutOverfull(AlertTime, TimeBeforeStart);
			DateTime untilTime = patternReminderTime + TimeSpan.FromMilliseconds(checkInterval);
			DateTime min = DevExpress.XtraScheduler.Native.DateTimeHelper.Max(untilTime, untilTime);
			return after < min;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsDisposed { get { return appointment == null; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use AppointmentItem's Custom Fields instead.")]
		public ExpandoDictionaryObject CustomFields { get { return customFields; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool DeferChangingToEndUpdate {
			// Fixed answers: changes are always reported as deferred and the reminder is never
			// update-locked.
			get { return true; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsUpdateLocked {
			get { return false; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnAppointmentChanged() { }
	}
}
