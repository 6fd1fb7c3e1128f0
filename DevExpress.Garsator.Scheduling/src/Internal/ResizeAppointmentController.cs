/*
 * Runs a resize as a small state machine. Initialize records the source appointment, handle and
 * first hit time, and enters MouseMove when that time exists. OnMouseMove waits for the minimum
 * drag distance, raises StartAppointmentResize, edits a copy and enters Continue. Later moves,
 * mouse up and Escape go through ContinueResize, where the Action left by
 * QueryContinueAppointmentResize subscribers chooses continue, cancel or commit. Scroll changes
 * recalculate directly. CalculateResize writes the new interval into the copy and recomputes
 * conflicts, errors and differences. CompleteResize raises the completion event and resets every
 * field and handler setting.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Garsator.Scheduling.Input;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
namespace DevExpress.Garsator.Scheduling.Internal {
	class ResizeAppointmentController {
		public ResizeAppointmentController() {
			ConflictedAppointments = new List<AppointmentItem>();
		}
		public AppointmentItem SourceAppointment { get; private set; }
		public AppointmentItem ResizeAppointment { get; private set; }
		public DragResizeAppointmentsError Errors { get; private set; }
		public AppointmentsDifferences Differences { get; private set; }
		public List<AppointmentItem> ConflictedAppointments { get; private set; }
		public DateTime? MouseHitTime { get; private set; }
		public ISchedulerHitInfo LayoutHitInfo { get; private set; }
		public ResizeAppointmentState State { get; private set; }
		public ResizeHandle Handle { get; private set; }
		public bool IsInitialized { get; private set; }
		/// <summary>
		/// True for any state other than None or MouseMove, i.e. once the drag has passed its start
		/// threshold.
		/// </summary>
		public bool IsStarted {
			get { return IsInitialized && State != ResizeAppointmentState.None && State != ResizeAppointmentState.MouseMove; }
		}
		public void Initialize(SchedulerMouseInputHandler handler, AppointmentItem sourceAppointment, ResizeHandle handle) {
			this.LayoutHitInfo = handler.CurrentLayoutHitInfo;
			this.SourceAppointment = sourceAppointment;
			// If no hit time can be computed, State stays None, and the next OnMouseMove falls to
			// the default branch and finishes the resize.
			this.MouseHitTime = handler.CreateResizeMouseHitTime(LayoutHitInfo, sourceAppointment.Start, handle == ResizeHandle.Start);
			this.Handle = handle;
			this.IsInitialized = true;
			handler.InitActualResizeMode();
			// The lambda reads ResizeAppointment each time the cache calls it; until the resize
			// starts it is null and the cache gets an empty list.
			handler.InitDragResizeCache((x) => GetAppointments(ResizeAppointment, x));
			if (MouseHitTime.HasValue)
				ChangeState(ResizeAppointmentState.MouseMove);
		}
		public void OnMouseMove(SchedulerMouseInputHandler handler) {
			var currLayoutHitInfo = handler.CurrentLayoutHitInfo;
			switch (State) {
				case ResizeAppointmentState.MouseMove:  {
						// Until the pointer leaves the minimum drag distance from the initial hit
						// point inside a valid range, the state remains MouseMove and nothing is
						// shown.
						if (CanStart(handler, currLayoutHitInfo)) {
							LayoutHitInfo = currLayoutHitInfo;
							MouseHitTime = handler.CreateResizeMouseHitTime(LayoutHitInfo, SourceAppointment.Start, Handle == ResizeHandle.Start);
							if (MouseHitTime.HasValue) {
								// Only the copy is edited during the drag; SourceAppointment
								// changes only through EditAppointment on commit.
								ResizeAppointment = handler.CreateEditedAppointmentCopy(SourceAppointment);
								var args = new StartAppointmentResizeEventArgs(SourceAppointment, ResizeAppointment, Handle);
								handler.Scheduler.RaiseStartAppointmentResize(args);
								if (args.Cancel) {
									CancelResize(handler);
									return;
								}
								handler.CreateScrollViewersAndHotZones();
								handler.CaptureMouse();
								// The resize is calculated before the preview is shown, so the
								// first preview already has the new interval.
								CalculateResize(handler);
								handler.DisallowDataManipulation();
								handler.UpdateAppointmentDragDropEffects(DragDropEffects.Move);
								ChangeState(ResizeAppointmentState.Continue);
								handler.ShowDragResizeAppointments();
								handler.ScrollController.StopScroll(handler);
							}
						}
						break;
					}
				case ResizeAppointmentState.Continue: {
						// Mouse moves that do not change the hit cell, as judged by
						// CanRecalculateTime, are ignored.
						if (CanContinue(handler, currLayoutHitInfo) && CanRecalculateTime(handler, currLayoutHitInfo))
							ContinueResize(handler, currLayoutHitInfo, false, ResizeAction.Continue);
						break;
					}
				// In any other state the drag is already over or never started, so only cleanup
				// runs.
				default:
					CompleteResize(handler);
					break;
			}
		}
		public void OnScrollChanged(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo) {
			// A null hit info keeps the previous LayoutHitInfo, so the time is recomputed from the
			// last cell. Unlike ContinueResizeCore, the preview is refreshed even when Errors is
			// set.
			if (layoutHitInfo != null)
				this.LayoutHitInfo = layoutHitInfo;
			MouseHitTime = handler.CreateResizeMouseHitTime(LayoutHitInfo, SourceAppointment.Start, Handle == ResizeHandle.Start);
			if (MouseHitTime.HasValue) {
				CalculateResize(handler);
				handler.Scheduler.RaiseResizeAppointmentOver(new ResizeAppointmentOverEventArgs(SourceAppointment, ResizeAppointment, ConflictedAppointments, Handle));
				handler.ShowDragResizeAppointments();
			}
		}
		public void OnMouseUp(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo) {
			if (!IsInitialized) return;
			LayoutHitInfo = layoutHitInfo;
			// Releasing the mouse off the layout commits with the last calculated interval rather
			// than cancelling.
			if (LayoutHitInfo == null) {
				CommitResize(handler);
				return;
			}
			if (State != ResizeAppointmentState.Continue) {
				CompleteResize(handler);
				return;
			}
			// If the hit is not valid here, nothing happens and the state stays Continue.
			if(CanContinue(handler, LayoutHitInfo))
				ContinueResize(handler, LayoutHitInfo, false, ResizeAction.Commit);
		}
		public void OnEscapePressed(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo) {
			if (State != ResizeAppointmentState.Continue) {
				CompleteResize(handler);
				return;
			}
			// Escape proposes Cancel, but a QueryContinueAppointmentResize subscriber may change
			// the action to continue or commit.
			if(CanContinue(handler, layoutHitInfo))
				ContinueResize(handler, layoutHitInfo, true, ResizeAction.Cancel);
		}
		protected virtual bool CanStart(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo) {
			return 
				SourceAppointment != null &&
				layoutHitInfo != null &&
				LayoutHitInfo != null &&
				DragResizeAppointmentHelper.IsLeaveMinimumDragDistance(LayoutHitInfo.HitPoint, layoutHitInfo.HitPoint) &&
				handler.CheckValidRange(layoutHitInfo.ViewModel.Interval);
		}
		/// <summary>
		/// On the ruler without snapping every move recalculates. With snapping, only a ruler cell
		/// whose range does not intersect the last accepted cell recalculates; any other ruler view
		/// model refuses.
		/// </summary>
		protected virtual bool CanRecalculateTime(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo) {
			if (layoutHitInfo.HitTestType == SchedulerHitTestType.Ruler) {
				if (!handler.SnapToCell)
					return true;
				var viewModel = layoutHitInfo.ViewModel as TimeRulerCellViewModel;
				if (viewModel == null)
					return false;
				return !LayoutHitInfo.ViewModel.Interval.IntersectsWith(new DateTimeRange(viewModel.Time, viewModel.TimeScale), false);
			}
			return DragResizeAppointmentHelper.CanRecalculateTime(LayoutHitInfo, layoutHitInfo, handler.SnapToCell, handler.ActiveViewType == ViewType.TimelineView);
		}
		bool CanContinue(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo) {
			return SourceAppointment != null && ResizeAppointment != null && LayoutHitInfo != null && layoutHitInfo != null && handler.CheckValidRange(layoutHitInfo.ViewModel.Interval);
		}
		public DragDropEffects GetDragDropEffects(AppointmentItem appointment) {
			// Move is returned only when there are no conflicts, matching the legacy
			// controller's condition.
			if (ResizeAppointment == appointment && ConflictedAppointments.Count == 0)
				return DragDropEffects.Move;
			return DragDropEffects.None;
		}
		void ContinueResize(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo, bool escapePressed, ResizeAction action) {
			var args = new QueryContinueAppointmentResizeEventArgs(SourceAppointment, ResizeAppointment, escapePressed, Handle);
			args.Action = action;
			handler.Scheduler.RaiseQueryContinueAppointmentResize(args);
			// Subscribers may overwrite args.Action; a value other than the three handled here
			// leaves the resize unchanged.
			switch (args.Action) {
				case ResizeAction.Continue:
					ContinueResizeCore(handler, layoutHitInfo);
					break;
				case ResizeAction.Cancel:
					CancelResize(handler);
					break;
				case ResizeAction.Commit:
					CommitResize(handler);
					break;
			}
		}
		void ContinueResizeCore(SchedulerMouseInputHandler handler, ISchedulerHitInfo layoutHitInfo) {
			ChangeState(ResizeAppointmentState.Continue);
			this.LayoutHitInfo = layoutHitInfo;
			this.MouseHitTime = handler.CreateResizeMouseHitTime(LayoutHitInfo, SourceAppointment.Start, Handle == ResizeHandle.Start);
			if (MouseHitTime.HasValue) {
				CalculateResize(handler);
				// When the interval is invalid, the Over event and preview refresh are skipped, so
				// the previous preview remains visible.
				if (Errors == DragResizeAppointmentsError.None) {
					handler.Scheduler.RaiseResizeAppointmentOver(new ResizeAppointmentOverEventArgs(SourceAppointment, ResizeAppointment, ConflictedAppointments, Handle));
					handler.ShowDragResizeAppointments();
				}
			}
		}
		void CancelResize(SchedulerMouseInputHandler handler) {
			ChangeState(ResizeAppointmentState.Cancel);
			CompleteResize(handler);
		}
		void CommitResize(SchedulerMouseInputHandler handler) {
			// A cancelled commit event switches the state to Cancel so CompleteResize reports
			// cancellation. The copy is applied only without errors and with at least one
			// difference.
			ChangeState(ResizeAppointmentState.Commit);
			var args = new CommitAppointmentResizeEventArgs(SourceAppointment, ResizeAppointment, ConflictedAppointments, Handle);
			handler.Scheduler.RaiseCommitAppointmentResize(args);
			if (args.Cancel)
				ChangeState(ResizeAppointmentState.Cancel);
			else if (Errors == DragResizeAppointmentsError.None && Differences != AppointmentsDifferences.Empty)
				handler.EditAppointment(SourceAppointment, ResizeAppointment, false);
			CompleteResize(handler);
		}
		void CompleteResize(SchedulerMouseInputHandler handler) {
			// A None state means the resize never started, so no completion event is raised.
			if (State != ResizeAppointmentState.None)
				handler.Scheduler.RaiseCompleteAppointmentResize(new CompleteAppointmentResizeEventArgs(State == ResizeAppointmentState.Cancel));
			if (handler.ScrollController.IsActive)
				handler.ScrollController.StopScroll(handler);
			// State is written directly here, so ChangeState overrides do not see this reset.
			State = ResizeAppointmentState.None;
			Errors = DragResizeAppointmentsError.None;
			Differences = AppointmentsDifferences.Empty;
			SourceAppointment = null;
			ResizeAppointment = null;
			IsInitialized = false;
			MouseHitTime = null;
			LayoutHitInfo = null;
			ConflictedAppointments.Clear();
			handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
			handler.ClearDragResizeCache();
			handler.StopScroll();
			handler.ClearDragResizeAppointments();
			handler.AllowDataManipulation();
			handler.ReleaseMouseCapture();
		}
		void CalculateResize(SchedulerMouseInputHandler handler) {
			DateTime start, end;
			// In timeline view, when the current hit is a resource header the times are left as
			// they are, but conflicts and differences are still recomputed below.
			switch (handler.ActiveViewType.Value) {
				case ViewType.DayView:
				case ViewType.WeekView:
				case ViewType.WorkWeekView: {
						if (LayoutHitInfo.HitTestType == SchedulerHitTestType.AllDayArea) {
							CalculateAllDayTime(out start, out end);
							// E.g. dragging the end of a Mon 00:00 appointment to the Tuesday cell
							// gives Mon 00:00 to Wed 00:00, two days, so AllDay becomes true.
							ResizeAppointment.AllDay = SourceAppointment.AllDay || (end - start >= TimeSpan.FromDays(1));
							ResizeAppointment.Start = start;
							ResizeAppointment.End = end;
						} else {
							CalculateCellTime(handler.BaseTimeScale, handler.SnapToCell, out start, out end);
							ResizeAppointment.AllDay = handler.ShowAllDayArea && end - start >= TimeSpan.FromDays(1);
							ResizeAppointment.Start = start;
							ResizeAppointment.End = end;
						}
						break;
					}
				case ViewType.MonthView:
					CalculateAllDayTime(out start, out end);
					ResizeAppointment.Start = start;
					ResizeAppointment.End = end;
					break;
				case ViewType.TimelineView: {
						if (handler.CurrentHitInfo == null || handler.CurrentHitInfo.HitTestType != SchedulerHitTestType.ResourceHeader) {
							CalculateCellTime(handler.BaseTimeScale, handler.SnapToCell, out start, out end);
							ResizeAppointment.AllDay = SourceAppointment.AllDay && end > start && start.TimeOfDay.Ticks == 0;
							ResizeAppointment.Start = start;
							ResizeAppointment.End = end;
						}
						break;
					}
			}
			ConflictedAppointments.Clear();
			ConflictedAppointments.AddRange(handler.CalculateConflicts(SourceAppointment, ResizeAppointment));
			var resourcesChanged = DragResizeAppointmentHelper.HasResourcesDifferences(SourceAppointment, ResizeAppointment);
			var datesChanged = DragResizeAppointmentHelper.HasTimeDifferences(SourceAppointment, ResizeAppointment);
			var coreChanged = DragResizeAppointmentHelper.HasCoreDifferences(SourceAppointment, ResizeAppointment);
			// An unchanged copy gets the source's Type back and leaves nothing to commit.
			if (!resourcesChanged && !datesChanged && !coreChanged) {
				Errors = DragResizeAppointmentsError.None;
				Differences = AppointmentsDifferences.Empty;
				ResizeAppointment.Type = SourceAppointment.Type;
				return;
			}
			ResizeAppointment.Type = DragResizeAppointmentHelper.CreateEditedAppointmentType(SourceAppointment.Type == AppointmentType.Normal, resourcesChanged);
			ITimeScale baseTimeScale = handler.BaseTimeScale;
			// An interval failing the range check against LimitInterval and the base time scale
			// sets InvalidChangeTime with empty Differences, so commit applies nothing.
			var isValid = DragResizeAppointmentHelper.IsValidEditedRange(handler.LimitInterval, baseTimeScale, ResizeAppointment.Interval);
			if (!isValid) {
				Errors = DragResizeAppointmentsError.InvalidChangeTime;
				Differences = AppointmentsDifferences.Empty;
				return;
			}
			Errors = DragResizeAppointmentsError.None;
			Differences = AppointmentsDifferences.Empty;
			// Flags are combined, e.g. a time-only change gives Time and a time and resource
			// change gives Resources | Time.
			if (resourcesChanged)
				Differences |= AppointmentsDifferences.Resources;
			if (datesChanged)
				Differences |= AppointmentsDifferences.Time;
			if (coreChanged)
				Differences |= AppointmentsDifferences.Core;
		}
		/// <summary>
		/// The edge that is not dragged stays at the source's value, and the dragged edge comes
		/// from MouseHitTime.
		/// </summary>
		void CalculateCellTime(ITimeScale timeScale, bool snapToCell, out DateTime start, out DateTime end) {
			if (Handle == ResizeHandle.Start) {
				end = SourceAppointment.End;
				start = GetCellTimeStart(timeScale, end, snapToCell);
			}
			else {
				start = SourceAppointment.Start;
				end = GetCellTimeEnd(timeScale, start, snapToCell);
			}
		}
		/// <summary>
		/// E.g. dragging the start onto a cell starting after the source end clamps start to end,
		/// giving a zero-length interval.
		/// </summary>
		void CalculateAllDayTime(out DateTime start, out DateTime end) {
			if (Handle == ResizeHandle.End) {
				var maxTime = LayoutHitInfo.ViewModel.Interval.End;
				start = SourceAppointment.Start;
				end = maxTime <= start ? start : maxTime;
			} else {
				var minTime = LayoutHitInfo.ViewModel.Interval.Start;
				end = SourceAppointment.End;
				start = minTime >= end ? end : minTime;
			}
		}
		/// <summary>
		/// Reads MouseHitTime.Value; every caller reaches here only after checking HasValue.
		/// </summary>
		DateTime GetCellTimeStart(ITimeScale timeScale, DateTime maxTime, bool snapToCell) {
			var result = MouseHitTime.Value;
			if (result >= maxTime)
				return maxTime;
			if (!snapToCell)
				return result;
			result = timeScale.Floor(result);
			if (result >= maxTime)
				return maxTime;
			return result;
		}
		DateTime GetCellTimeEnd(ITimeScale timeScale, DateTime minTime, bool snapToCell) {
			var result = MouseHitTime.Value;
			if (result <= minTime)
				return minTime;
			if (!snapToCell)
				return result;
			result = timeScale.Ceil(result);
			if (result <= minTime)
				return minTime;
			return result;
		}
		/// <summary>
		/// The cache holds at most the single resized copy, and only while it intersects the client
		/// interval.
		/// </summary>
		List<AppointmentItem> GetAppointments(AppointmentItem appointment, DateTimeRange clientInterval) {
			var result = new List<AppointmentItem>();
			if (appointment != null) {
				if (appointment.Interval.IntersectsWith(clientInterval, false))
					result.Add(appointment);
			}
			return result;
		}
		/// <summary>
		/// Virtual hook for every transition made through it; CompleteResize sets State directly
		/// and bypasses it.
		/// </summary>
		protected virtual void ChangeState(ResizeAppointmentState state) {
			this.State = state;
		}
	}
}
