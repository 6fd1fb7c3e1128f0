/*
 * Drives one appointment resize from mouse input through a SchedulerMouseInputHandler. Create
 * builds the controller and registers it on the handler. StartResize and ContinueResize then map
 * the mouse to a time and write the new Start or End into the drag view model according to the
 * active view type. They recompute the edited appointment and its conflicts, and let the
 * scheduler's AppointmentResize event refuse the step. The view model, the resized side and the
 * last accepted LayoutHitInfo carry state between calls, and Clear undoes on the handler what Init
 * and StartResize set up.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.XtraScheduler;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Scheduling.Input;
using System.Linq;
namespace DevExpress.Garsator.Scheduling.Internal {
	class LegacyAppointmentResizeController {
		/// <summary>
		/// Returns null when the handler has no active view type, so callers must check the result
		/// before calling any other member.
		/// </summary>
		public static LegacyAppointmentResizeController Create(SchedulerMouseInputHandler handler, AppointmentItem pressedAppointment, ResizedSide resizedSide) {
			if (handler.ActiveViewType == null)
				return null;
			var result = new LegacyAppointmentResizeController();
			result.Init(handler, pressedAppointment, resizedSide);
			return result;
		}
		internal DateTime MouseHitTime { get; private set; }
		internal AppointmentDragResizeViewModel ViewModel { get; private set; }
		internal ISchedulerHitInfo LayoutHitInfo { get; set; }
		internal ResizedSide ResizedSide { get; set; }
		/// <summary>
		/// On failure it returns false before changing handler state; only a successful start locks
		/// data manipulation and shows the preview, which Clear later releases.
		/// </summary>
		internal bool StartResize(SchedulerMouseInputHandler handler) {
			if (!CheckValidLayoutInterval(handler))
				return false;
			// LayoutHitInfo must be assigned before CanResize, because CalculateHitTime and
			// CanResizeFromEvent both read it.
			LayoutHitInfo = handler.CurrentLayoutHitInfo;
			if (!CanResize(handler, ResizeState.Start))
				return false;
			handler.DisallowDataManipulation();
			handler.UpdateAppointmentDragDropEffects(DragDropEffects.Move);
			handler.ShowDragResizeAppointments();
			return true;
		}
		internal bool ContinueResize(SchedulerMouseInputHandler handler) {
			// With snapping on, moving inside the same layout element gives the same cell time, so
			// the step is skipped and false returned.
			if (!CheckValidLayoutInterval(handler) || CheckEqualLayoutInfo(handler))
				return false;
			LayoutHitInfo = handler.CurrentLayoutHitInfo;
			if (!CanResize(handler, ResizeState.Continue))
				return false;
			handler.ShowDragResizeAppointments();
			return true;
		}
		internal bool CalculateHitTime(SchedulerMouseInputHandler handler) {
			// The hit time is computed relative to the view model's start date, and the flag tells
			// the handler whether the start edge is the one being moved.
			var mouseHitTime = handler.CreateResizeMouseHitTime(LayoutHitInfo, ViewModel.Start.Date, ResizedSide == ResizedSide.AtStartTime);
			if (mouseHitTime == null)
				return false;
			MouseHitTime = mouseHitTime.Value;
			return true;
		}
		internal void CommitResize(SchedulerMouseInputHandler handler) {
			// When no hit was ever accepted or the mouse is off the layout, the resize ends
			// without changing the selection.
			if (LayoutHitInfo == null || handler.CurrentLayoutHitInfo == null) {
				handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
				Clear(handler);
				return;
			}
			handler.AppointmentSelectionController.SelectSingleAppointment(GetSelectedAppointment(handler));
			Clear(handler);
		}
		internal DragDropEffects GetDragDropEffects(AppointmentItem appointment) {
			// Move is reported only for the appointment being resized, and only while it has no
			// conflicts.
			if (ViewModel.Appointment == appointment && !ViewModel.HasConflicts)
				return DragDropEffects.Move;
			return DragDropEffects.None;
		}
		internal void CancelResize(SchedulerMouseInputHandler handler) {
			// Cancelling reselects the original appointment, so the view model's edited times are
			// discarded.
			handler.AppointmentSelectionController.SelectSingleAppointment(ViewModel.Appointment);
			Clear(handler);
		}
		/// <summary>
		/// Day, week and work-week views snap the moved edge to the cell bounds in the all-day area
		/// and to the mouse time elsewhere; month view always uses cell bounds and timeline view
		/// the mouse time. Any other view type leaves the view model unchanged.
		/// </summary>
		internal void ChangeViewModelTime(SchedulerMouseInputHandler handler) {
			var viewType = handler.ActiveViewType;
			if (viewType == null)
				return;
			var currLayoutHitInfo = handler.CurrentLayoutHitInfo;
			switch (viewType) {
				case ViewType.DayView:
				case ViewType.WeekView:
				case ViewType.WorkWeekView: {
						if (currLayoutHitInfo.HitTestType == SchedulerHitTestType.AllDayArea) {
							ChangeAllDayTime(currLayoutHitInfo.ViewModel.Interval);
							// AllDay stays set for an all-day source, or turns on once the span
							// reaches one day, e.g. Mon 00:00 to Tue 00:00.
							ViewModel.AllDay = ViewModel.Appointment.AllDay || (ViewModel.End - ViewModel.Start >= TimeSpan.FromDays(1));
						} else {
							if (ResizedSide == ResizedSide.AtStartTime)
								ViewModel.Start = GetCellTimeStart(handler, MouseHitTime, ViewModel.Appointment.End);
							else
								ViewModel.End = GetCellTimeEnd(handler, MouseHitTime, ViewModel.Appointment.Start);
							// In time cells an appointment becomes all-day only if the handler
							// shows an all-day area and the span is at least one day.
							ViewModel.AllDay = handler.ShowAllDayArea && ViewModel.End - ViewModel.Start >= TimeSpan.FromDays(1);
						}
						break;
					}
				case ViewType.MonthView:
					ChangeAllDayTime(currLayoutHitInfo.ViewModel.Interval);
					break;
				case ViewType.TimelineView: {
						if (ResizedSide == ResizedSide.AtStartTime)
							ViewModel.Start = GetCellTimeStart(handler, MouseHitTime, ViewModel.Appointment.End);
						else
							ViewModel.End = GetCellTimeEnd(handler, MouseHitTime, ViewModel.Appointment.Start);
						// All-day is kept only for an all-day source whose new interval is
						// positive and starts at midnight.
						ViewModel.AllDay = ViewModel.Appointment.AllDay && ViewModel.End > ViewModel.Start && ViewModel.Start.TimeOfDay.Ticks == 0;
						break;
					}
			}
		}
		void Init(SchedulerMouseInputHandler handler, AppointmentItem appointment, ResizedSide resizedSide) {
			this.ResizedSide = resizedSide;
			this.ViewModel = handler.CreateDragResizeViewModel(appointment);
			// The lambda reads ViewModel each time the cache calls it, so it always sees the
			// latest edited times.
			handler.InitDragResizeCache((x) => GetAppointments(new[] { ViewModel }, x));
			handler.InitActualResizeMode();
			handler.LegacyResizeController = this;
		}
		/// <summary>
		/// Edited appointments are built for every view model first, and conflicts are then checked
		/// against that whole list. Only those intersecting the client interval are returned,
		/// ordered by start; a null input gives an empty list.
		/// </summary>
		List<AppointmentItem> GetAppointments(IEnumerable<AppointmentDragResizeViewModel> viewModels, DateTimeRange clientInterval) {
			if (viewModels == null)
				return new List<AppointmentItem>();
			viewModels.ForEach(vm => vm.CalculateEditedAppointment());
			var dragAppointments = viewModels.Select(x => x.EditedAppointment).ToList();
			viewModels.ForEach(vm => vm.CalculateConflicts(dragAppointments));
			return viewModels
				.Select(vm => vm.EditedAppointment)
				.Where(apt => apt.Interval.IntersectsWith(clientInterval, false))
				.OrderBy(apt => apt.Start)
				.ToList();
		}
		AppointmentItem GetSelectedAppointment(SchedulerMouseInputHandler handler) {
			// The changed appointment is selected only if the hit area is valid, there are no
			// conflicts and a Commit-state AppointmentResize event allows it; otherwise the
			// original stays selected.
			return CheckValidLayoutInterval(handler) && !ViewModel.HasConflicts && CanResizeFromEvent(handler, ResizeState.Commit)
				? ViewModel.GetChangedAppointment()
				: ViewModel.Appointment;
		}
		bool CheckEqualLayoutInfo(SchedulerMouseInputHandler handler) {
			return handler.SnapToCell && LayoutHitInfo != null && handler.CurrentLayoutHitInfo != null
				? LayoutHitInfo.Element == handler.CurrentLayoutHitInfo.Element
				: false;
		}
		/// <summary>
		/// Steps run in order: hit time, view model time, edited appointment, conflicts, event.
		/// Conflicts are recalculated even when the edited appointment cannot be built, so
		/// HasConflicts matches the current times; the event is raised only after a successful
		/// calculation.
		/// </summary>
		bool CanResize(SchedulerMouseInputHandler handler, ResizeState state) {
			if(!CalculateHitTime(handler))
				return false;
			this.ChangeViewModelTime(handler);
			if(!ViewModel.TryCalculateEditedAppointment()) {
				CalculateConflicts();
				return false;
			}
			CalculateConflicts();
			return CanResizeFromEvent(handler, state);
		}
		void CalculateConflicts() {
			// Conflicts are checked against a list holding only this controller's own edited
			// appointment.
			ViewModel.CalculateConflicts(new[] { ViewModel.EditedAppointment }.ToList());
		}
		bool CheckValidLayoutInterval(SchedulerMouseInputHandler handler) {
			return handler.CurrentLayoutHitInfo != null && handler.CheckValidRange(handler.CurrentLayoutHitInfo.ViewModel.Interval);
		}
		void Clear(SchedulerMouseInputHandler handler) {
			handler.LegacyResizeController = null;
			handler.StopScroll();
			handler.ClearDragResizeAppointments();
			handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
			handler.InplaceEditorController.Close();
			handler.AllowDataManipulation();
			handler.ClearDragResizeCache();
		}
		bool CanResizeFromEvent(SchedulerMouseInputHandler handler, ResizeState state) {
			// The event carries the interval and resource of the last accepted hit cell, not of
			// the current mouse position; subscribers decide through Allow.
			var viewModel = LayoutHitInfo.ViewModel;
			var e = new AppointmentItemResizeEventArgs(ViewModel, viewModel.Interval, viewModel.Resource, ResizedSide, state);
			handler.Scheduler.RaiseAppointmentResize(e);
			return e.Allow;
		}
		/// <summary>
		/// Clamps so the new start never passes the appointment's end and the new end never
		/// precedes its start, e.g. moving the start to a cell beginning after the end gives a
		/// zero-length interval at the end.
		/// </summary>
		void ChangeAllDayTime(DateTimeRange cellInterval) {
			if (ResizedSide == ResizedSide.AtStartTime) {
				var start = cellInterval.Start;
				var end = ViewModel.Appointment.End;
				ViewModel.Start = start >= end ? end : start;
			} else {
				var end = cellInterval.End;
				var start = ViewModel.Appointment.Start;
				ViewModel.End = end <= start ? start : end;
			}
		}
		/// <summary>
		/// maxTime is checked both before and after flooring to the base time scale, so the start
		/// never passes the fixed end; e.g. a hit at 11:15 with maxTime 11:00 returns 11:00.
		/// </summary>
		DateTime GetCellTimeStart(SchedulerMouseInputHandler handler, DateTime mouseHitTime, DateTime maxTime) {
			if (mouseHitTime >= maxTime)
				return maxTime;
			if (!handler.SnapToCell)
				return mouseHitTime;
			mouseHitTime = handler.BaseTimeScale.Floor(mouseHitTime);
			if (mouseHitTime >= maxTime)
				return maxTime;
			return mouseHitTime;
		}
		/// <summary>
		/// Mirrors GetCellTimeStart: the hit is ceiled to the base time scale, and minTime is
		/// enforced before and after so the end never precedes the fixed start.
		/// </summary>
		DateTime GetCellTimeEnd(SchedulerMouseInputHandler handler, DateTime mouseHitTime, DateTime minTime) {
			if (mouseHitTime <= minTime)
				return minTime;
			if (!handler.SnapToCell)
				return mouseHitTime;
			mouseHitTime = handler.BaseTimeScale.Ceil(mouseHitTime);
			if (mouseHitTime <= minTime)
				return minTime;
			return mouseHitTime;
		}
	}
}
