/*
 * Keeps DisplayText in step with an attached scheduler. When the scheduler changes, the panel
 * moves its handlers for visible-interval and active-view changes from the old control to the new
 * one. It also binds the Back and Next commands to the scheduler's navigation commands unless the
 * user supplied their own. Every such event and relevant property change ends in Update, which
 * resolves the effective mode and interval, explicit values first and then values derived from the
 * active view, and formats them.
 */
namespace DevExpress.Garsator.Scheduling {
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Data;
	using DevExpress.Mvvm;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Scheduling.Internal;

	public partial class DateNavigationPanel {
		/// <summary>
		/// Record whether this panel created the command bindings, so that detaching a scheduler
		/// clears only those and leaves user bindings alone.
		/// </summary>
		bool isBackCommandBound;
		bool isNextCommandBound;
		void Update() {
			DisplayText = GetDisplayText(GetActualDisplayMode(), GetActualInterval());
		}
		DateNavigationPanelDisplayMode GetActualDisplayMode() {
			// An explicit mode wins; with neither a scheduler nor an explicit mode this returns
			// the enum's zero value.
			if(DisplayMode != null || Scheduler == null)
				return DisplayMode.GetValueOrDefault();
			if(Scheduler.ActiveView == null)
				return DateNavigationPanelDisplayMode.Day;
			if(Scheduler.ActiveView.Type == ViewType.MonthView) {
				// A month view showing a single week is labelled in day mode; a one-month view or
				// any other week count uses month mode.
				if(Scheduler.ActiveView is OneMonthView || ((MonthView)Scheduler.ActiveView).WeekCount != 1)
					return DateNavigationPanelDisplayMode.Month;
				else
					return DateNavigationPanelDisplayMode.Day;
			}
			else
				return DateNavigationPanelDisplayMode.Day;
		}
		DateTimeRange GetActualInterval() {
			// An explicit Interval wins; without one, and without a scheduler or active view, the
			// interval is Empty, which GetDisplayText turns into null text.
			if(Interval != null || Scheduler == null || Scheduler.ActiveView == null) {
				if(Interval == null)
					return DateTimeRange.Empty;
				else
					return Interval.GetValueOrDefault();
			}
			if(Scheduler.ActiveView.Type == ViewType.ListView)
				return Scheduler.LimitInterval;
			// Spans from the start of the first visible interval to the end of the last in
			// collection order; for example, intervals for Monday through Friday give one range
			// from Monday's start to Friday's end.
			if(Scheduler.VisibleIntervals != null && Scheduler.VisibleIntervals.Count > 0)
				return new DateTimeRange(Scheduler.VisibleIntervals.First().Start, Scheduler.VisibleIntervals.Last().End);
			return DateTimeRange.Empty;
		}
		string GetDisplayText(DateNavigationPanelDisplayMode displayMode, DateTimeRange interval) {
			// An empty interval yields null, so nothing is shown instead of a formatted range.
			if(interval == DateTimeRange.Empty)
				return null;
			if(displayMode == DateNavigationPanelDisplayMode.Day)
				return FormatHelper.CreateDateNavigationPanelDisplayDayText(interval, DayModeFullFormat, DayModeSameYearFormat, DayModeSameMonthFormat, DayModeSameDayFormat);
			else
				return FormatHelper.CreateDateNavigationPanelDisplayMonthText(interval, MonthModeFullFormat, MonthModeSameYearFormat, MonthModeSameMonthFormat);
		}
		void OnSchedulerChanged(SchedulerControl oldValue, SchedulerControl newValue) {
			// Detach before attaching so that events from the old scheduler no longer reach this
			// panel.
			if(oldValue != null) {
				oldValue.VisibleIntervalsChanged -= new VisibleIntervalsChangedEventHandler(OnVisibleIntervalsChanged);
				oldValue.ActiveViewChanged -= new ValueChangedEventHandler<ViewBase>(OnActiveViewChanged);
				if(isBackCommandBound)
					ClearCommand(BackCommandProperty);
				if(isNextCommandBound)
					ClearCommand(NextCommandProperty);
			}
			if(newValue != null) {
				newValue.VisibleIntervalsChanged += new VisibleIntervalsChangedEventHandler(OnVisibleIntervalsChanged);
				newValue.ActiveViewChanged += new ValueChangedEventHandler<ViewBase>(OnActiveViewChanged);
				isBackCommandBound = BindCommand(BackCommandProperty, SchedulerCommands.NavigateViewBackwardCommandProperty);
				isNextCommandBound = BindCommand(NextCommandProperty, SchedulerCommands.NavigateViewForwardCommandProperty);
			}
			// Recompute even when the new scheduler is null, so the text falls back to explicit
			// values or to null.
			Update();
		}
		void OnActiveViewChanged(object sender, ValueChangedEventArgs<ViewBase> e) {
			Update();
		}
		void OnVisibleIntervalsChanged(object sender, VisibleIntervalsChangedEventArgs e) {
			Update();
		}
		bool BindCommand(DependencyProperty property, DependencyProperty targetSchedulerCommand) {
			// A locally set command or an existing binding is left untouched and reported as not
			// bound by this panel.
			if(GetValue(property) != null)
				return false;
			if(BindingOperations.IsDataBound(this, property))
				return false;
			// Binds to the panel itself along a path of the registered property names joined by
			// dots, so it follows Scheduler, then its commands object, then the chosen command,
			// and updates when any link in that chain changes.
			SetBinding(property, new Binding() { RelativeSource = new RelativeSource(RelativeSourceMode.Self), Path = new PropertyPath(string.Format("{0}.{1}.{2}", SchedulerProperty.Name, SchedulerControl.CommandsProperty.Name, targetSchedulerCommand.Name)) });
			return true;
		}
		void ClearCommand(DependencyProperty property) {
			BindingOperations.ClearBinding(this, property);
		}
	}
}
