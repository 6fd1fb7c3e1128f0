/*
 * Implements a timeline-style scheduler view that exposes its settings as dependency properties
 * and passes most behavior to a swappable strategy object. The static constructor registers those
 * properties. Layout-affecting changes queue an ActiveViewChanged apply, while time scale changes
 * rewire event subscriptions and then notify the strategy. Setting ViewMode rebuilds the strategy
 * (ScheduleStrategy for Grouped, TimelineStrategy otherwise) and the visual data, so state held by
 * the old strategy is dropped. Navigation, keyboard selection and interval rounding ask the scale
 * controller for adjacent time ranges, then call into the strategy or the scheduler's cell
 * selection controller.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Input;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Visual;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling {
	[StyleTypedProperty(
		Property = "CellStyle", StyleTargetType = typeof(TimelineCellControl)
	), StyleTypedProperty(
		Property = "AppointmentStyle", StyleTargetType = typeof(TimelineAppointmentControl)
	)]
	public class TimelineView : SchedulerViewBase {
		/// <summary>
		/// Registered with an empty DateTimeRange default and no change callback, so setting it
		/// only stores the value for readers of ViewportInterval.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		internal static readonly DependencyProperty ViewportIntervalProperty;
		public static readonly DependencyProperty TimeScalesProperty;
		public static readonly DependencyProperty TimeScalesSourceProperty;
		public static readonly DependencyProperty TimeScaleStyleProperty;
		public static readonly DependencyProperty TimeScaleTemplateProperty;
		public static readonly DependencyProperty TimeScaleTemplateSelectorProperty;
		public static readonly DependencyProperty HighlightNonworkingHoursProperty;
		public static readonly DependencyProperty SnapToCellsModeProperty;
		public static readonly DependencyProperty ResourceMinHeightProperty;
		public static readonly DependencyProperty AppointmentMinHeightProperty;
		public static readonly DependencyProperty AppointmentContentTemplateProperty;
		public static readonly DependencyProperty AppointmentContentTemplateSelectorProperty;
		public static readonly DependencyProperty AppointmentStyleProperty;
		public static readonly DependencyProperty CellContentTemplateProperty;
		public static readonly DependencyProperty CellContentTemplateSelectorProperty;
		public static readonly DependencyProperty CellStyleProperty;
		public static readonly DependencyProperty IsVerticalScrollSnappingEnabledProperty;
		public static readonly DependencyProperty IntervalCountProperty;
		public static readonly DependencyProperty ResourceAutoHeightProperty;
		public static readonly DependencyProperty TimeIndicatorVisibilityProperty;
		public static readonly DependencyProperty ShowTimeIndicatorOverAppointmentProperty;
		/// <summary>
		/// Attached property registered separately from the registrator chain; it holds the
		/// per-view items behavior that OnTimeScalesSourceChanged and OnTimeScaleTemplateChanged
		/// operate on.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		protected static readonly DependencyProperty TimeScaleAttachedBehaviorProperty;
		public static readonly DependencyProperty TimeRegionSnapToCellsModeProperty;
		public static readonly DependencyProperty AppointmentMinWidthProperty;
		public static readonly DependencyProperty StretchAppointmentsProperty;
		public static readonly DependencyProperty IsVerticalPerPixelScrollingEnabledProperty;
		/// <summary>
		/// Starts at the enum default and is read by CreateStrategy; change it only through the
		/// ViewMode setter so viewStrategy stays in sync with it.
		/// </summary>
		DevExpress.Garsator.Scheduling.Internal.TimelineViewMode viewMode;
		/// <summary>
		/// Receives nearly every view operation; created in the constructor before any property
		/// callback can reach it, and replaced whenever ViewMode changes.
		/// </summary>
		internal TimelineViewStrategyBase viewStrategy;
		/// <summary>
		/// Created once per view and handed to the base CalculateWorkTimes in
		/// UpdateInnerVisibleWorkTime.
		/// </summary>
		internal readonly CustomTimelineWorkTimesCache customWorkTimesCache;
		internal DateTimeRange ViewportInterval {
			get { return (DateTimeRange)GetValue(ViewportIntervalProperty); }
			set { SetValue(ViewportIntervalProperty, value); }
		}
		/// <summary>
		/// Defaults to 10; a change is forwarded to the strategy through OnIntervalCountChanged,
		/// and NavigateBackward steps back this many ranges through the scale controller.
		/// </summary>
		[Description("Gets or sets the number of time intervals displayed in the timeline view. This is a dependency property.")]
		public int IntervalCount {
			get { return (int)GetValue(IntervalCountProperty); }
			set { SetValue(IntervalCountProperty, value); }
		}
		/// <summary>
		/// Defaults to false; when true, EnsureResourceVisible checks the scroll viewer's offset
		/// instead of paging by ResourcesPerPage.
		/// </summary>
		[Description("Automatically adjust the resource row height to fit all appointments in a row. The scheduler should be grouped by resources or dates. This is a dependency property.")]
		public bool ResourceAutoHeight {
			get { return (bool)GetValue(ResourceAutoHeightProperty); }
			set { SetValue(ResourceAutoHeightProperty, value); }
		}
		[Description("Gets or sets whether to display the time indicator. This is a dependency property.")]
		public Visibility TimeIndicatorVisibility {
			get { return (Visibility)GetValue(TimeIndicatorVisibilityProperty); }
			set { SetValue(TimeIndicatorVisibilityProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the Time Indicator is displayed above the appointments. This is a dependency property.")]
		public bool ShowTimeIndicatorOverAppointment {
			get { return (bool)GetValue(ShowTimeIndicatorOverAppointmentProperty); }
			set { SetValue(ShowTimeIndicatorOverAppointmentProperty, value); }
		}
		[Description("Gets or sets the style of time cells in the Timeline View. This is a dependency property.")]
		public Style CellStyle {
			get { return (Style)GetValue(CellStyleProperty); }
			set { SetValue(CellStyleProperty, value); }
		}
		[Description("Gets or sets the data template used to display the content of time cells in the Timeline View. This is a dependency property.")]
		public DataTemplate CellContentTemplate {
			get { return (DataTemplate)GetValue(CellContentTemplateProperty); }
			set { SetValue(CellContentTemplateProperty, value); }
		}
		[Description("Gets or sets an object that selects a time cell template based on custom logic. This is a dependency property.")]
		public DataTemplateSelector CellContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(CellContentTemplateSelectorProperty); }
			set { SetValue(CellContentTemplateSelectorProperty, value); }
		}
		[Description("Gets or sets the style of appointments in the Timeline View. This is a dependency property.")]
		public Style AppointmentStyle {
			get { return (Style)GetValue(AppointmentStyleProperty); }
			set { SetValue(AppointmentStyleProperty, value); }
		}
		[Description("Gets or sets the data template used to display the content of appointments in the Timeline View. This is a dependency property.")]
		public DataTemplate AppointmentContentTemplate {
			get { return (DataTemplate)GetValue(AppointmentContentTemplateProperty); }
			set { SetValue(AppointmentContentTemplateProperty, value); }
		}
		[Description("Gets or sets an object that selects an appointment content template based on custom logic. This is a dependency property.")]
		public DataTemplateSelector AppointmentContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(AppointmentContentTemplateSelectorProperty); }
			set { SetValue(AppointmentContentTemplateSelectorProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the Scheduler should snap to the top-edge of the closest time cell column when scrolling completes. This is a dependency property.")]
		public bool IsVerticalScrollSnappingEnabled {
			get { return (bool)GetValue(IsVerticalScrollSnappingEnabledProperty); }
			set { SetValue(IsVerticalScrollSnappingEnabledProperty, value); }
		}
		[Description("Specifies whether to highlight non-working hours. This is a dependency property.")]
		public bool HighlightNonworkingHours {
			get { return (bool)GetValue(HighlightNonworkingHoursProperty); }
			set { SetValue(HighlightNonworkingHoursProperty, value); }
		}
		/// <summary>
		/// Defaults to Always; a change queues an ActiveViewChanged apply.
		/// </summary>
		[Description("")]
		public SnapToCellsMode SnapToCellsMode {
			get { return (SnapToCellsMode)GetValue(SnapToCellsModeProperty); }
			set { SetValue(SnapToCellsModeProperty, value); }
		}
		/// <summary>
		/// The change callback moves the CollectionChanged subscription to the new collection and
		/// subscribes to each scale in it; the value is coerced by SchedulerComponentHelper.
		/// </summary>
		[Description("")]
		public TimeScaleCollection TimeScales {
			get { return (TimeScaleCollection)GetValue(TimeScalesProperty); }
			set { SetValue(TimeScalesProperty, value); }
		}
		/// <summary>
		/// When set, the attached items behavior generates scales into TimeScales, creating a
		/// FixedTimeScale for each generated item.
		/// </summary>
		[Description("")]
		public IEnumerable TimeScalesSource {
			get { return (IEnumerable)GetValue(TimeScalesSourceProperty); }
			set { SetValue(TimeScalesSourceProperty, value); }
		}
		[Description("Gets or sets a style that contains non-template-specific settings. This is a dependency property.")]
		public Style TimeScaleStyle {
			get { return (Style)GetValue(TimeScaleStyleProperty); }
			set { SetValue(TimeScaleStyleProperty, value); }
		}
		[Description("Gets or sets a template that describes time scales for the Timeline View. This is a dependency property.")]
		public DataTemplate TimeScaleTemplate {
			get { return (DataTemplate)GetValue(TimeScaleTemplateProperty); }
			set { SetValue(TimeScaleTemplateProperty, value); }
		}
		[Description("Gets or sets the data template selector which chooses a template based on the time scale type. This is a dependency property.")]
		public DataTemplateSelector TimeScaleTemplateSelector {
			get { return (DataTemplateSelector)GetValue(TimeScaleTemplateSelectorProperty); }
			set { SetValue(TimeScaleTemplateSelectorProperty, value); }
		}
		/// <summary>
		/// Defaults to Never; a change queues an ActiveViewChanged apply.
		/// </summary>
		[Description("")]
		public TimeRegionSnapToCellsMode TimeRegionSnapToCellsMode {
			get { return (TimeRegionSnapToCellsMode)GetValue(TimeRegionSnapToCellsModeProperty); }
			set { SetValue(TimeRegionSnapToCellsModeProperty, value); }
		}
		/// <summary>
		/// Defaults to 7.0; a change queues an ActiveViewChanged apply.
		/// </summary>
		[Description("Gets or sets the minimum width of appointments in the Timeline View. This is a dependency property.")]
		public double AppointmentMinWidth {
			get { return (double)GetValue(AppointmentMinWidthProperty); }
			set { SetValue(AppointmentMinWidthProperty, value); }
		}
		[Description("Gets or sets a value indicating whether appointments in the Timeline View should be stretched to fill the time cells. This is a dependency property.")]
		public bool StretchAppointments {
			get { return (bool)GetValue(StretchAppointmentsProperty); }
			set { SetValue(StretchAppointmentsProperty, value); }
		}
		[Description("Gets or sets the minimum height of appointments in the Timeline View. This is a dependency property.")]
		public double AppointmentMinHeight {
			get { return (double)GetValue(AppointmentMinHeightProperty); }
			set { SetValue(AppointmentMinHeightProperty, value); }
		}
		/// <summary>
		/// Defaults to 60.0.
		/// </summary>
		[Description("Gets or sets the resource row's minimum height when the TimelineView.ResourceAutoHeight is true. This is a dependency property.")]
		public double ResourceMinHeight {
			get { return (double)GetValue(ResourceMinHeightProperty); }
			set { SetValue(ResourceMinHeightProperty, value); }
		}
		[Description("Specifies whether the vertical scrolling is per-pixel. This is a dependency property.")]
		public bool IsVerticalPerPixelScrollingEnabled {
			get { return (bool)GetValue(IsVerticalPerPixelScrollingEnabledProperty); }
			set { SetValue(IsVerticalPerPixelScrollingEnabledProperty, value); }
		}
		/// <summary>
		/// The overrides give this view its own defaults for the base appointment flags: status,
		/// location, arrow, recurrence and reminder images shown; interval and description hidden.
		/// Properties without a callback only store their value, while most layout-related ones
		/// queue an ActiveViewChanged apply.
		/// </summary>
		static TimelineView() {
			var dProp = DependencyPropertyRegistrator<TimelineView>.New();
			dProp.OverrideDefaultStyleKey().
				OverrideMetadata(ShowAppointmentStatusProperty, true).
				OverrideMetadata(ShowAppointmentIntervalProperty, false).
				OverrideMetadata(ShowAppointmentLocationProperty, true).
				OverrideMetadata(ShowAppointmentDescriptionProperty, false).
				OverrideMetadata(ShowAppointmentArrowImagesProperty, true).
				OverrideMetadata(ShowAppointmentRecurrenceImageProperty, true).
				OverrideMetadata(ShowAppointmentReminderImageProperty, true).
				Register(x => x.TimeScales, out TimeScalesProperty, null,
					(x, oldValue, newValue) => {
							// The component helper runs first, then OnTimeScalesChanged moves
							// event subscriptions from the old collection to the new one.
							SchedulerComponentHelper.OnPropertyChanged(x, oldValue, newValue);
							x.OnTimeScalesChanged(oldValue, newValue);
					},
					(x, value) => SchedulerComponentHelper.CoerceProperty(x, value, false)).
				Register(x => x.ResourceAutoHeight, out ResourceAutoHeightProperty, false).
				Register(x => x.TimeIndicatorVisibility, out TimeIndicatorVisibilityProperty, Visibility.Visible).
				Register(x => x.ShowTimeIndicatorOverAppointment, out ShowTimeIndicatorOverAppointmentProperty, false).
				Register(x => x.IntervalCount, out IntervalCountProperty, 10,
					(x, oldValue, newValue) => x.OnIntervalCountChanged(oldValue, newValue)).
				Register(x => x.IsVerticalPerPixelScrollingEnabled, out IsVerticalPerPixelScrollingEnabledProperty, true).
				Register(x => x.CellStyle, out CellStyleProperty).
				Register(x => x.CellContentTemplate, out CellContentTemplateProperty).
				Register(x => x.CellContentTemplateSelector, out CellContentTemplateSelectorProperty).
				Register(x => x.AppointmentStyle, out AppointmentStyleProperty).
				Register(x => x.AppointmentContentTemplate, out AppointmentContentTemplateProperty).
				Register(x => x.AppointmentContentTemplateSelector, out AppointmentContentTemplateSelectorProperty).
				Register(x => x.IsVerticalScrollSnappingEnabled, out IsVerticalScrollSnappingEnabledProperty, false).
				Register(x => x.AppointmentMinHeight, out AppointmentMinHeightProperty, 20.0).
				Register(x => x.ResourceMinHeight, out ResourceMinHeightProperty, 60.0).
				Register(x => x.StretchAppointments, out StretchAppointmentsProperty, false,
					(x) => x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged)).
				Register(x => x.SnapToCellsMode, out SnapToCellsModeProperty, SnapToCellsMode.Always,
					(x) => x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged)).
				Register(x => x.AppointmentMinWidth, out AppointmentMinWidthProperty, 7.0,
					(x) => x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged)).
				Register(x => x.TimeScalesSource, out TimeScalesSourceProperty, null,
					(d, e) => d.OnTimeScalesSourceChanged(e)).
				Register(x => x.TimeScaleStyle, out TimeScaleStyleProperty, null,
					(d, e) => d.OnTimeScaleTemplateChanged(e)).
				Register(x => x.TimeScaleTemplate, out TimeScaleTemplateProperty, null,
					(d, e) => d.OnTimeScaleTemplateChanged(e)).
				Register(x => x.TimeScaleTemplateSelector, out TimeScaleTemplateSelectorProperty, null,
					(d, e) => d.OnTimeScaleTemplateChanged(e)).
				Register(x => x.TimeRegionSnapToCellsMode, out TimeRegionSnapToCellsModeProperty, TimeRegionSnapToCellsMode.Never,
					(x) => x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged)).
				Register(x => x.HighlightNonworkingHours, out HighlightNonworkingHoursProperty, true,
					(x) => x.QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged)).
				Register(x => x.ViewportInterval, out ViewportIntervalProperty, default(DateTimeRange));
			// Registered outside the chain with RegisterAttached; its value type is the items
			// behavior used to generate scales from TimeScalesSource.
			TimeScaleAttachedBehaviorProperty = DependencyProperty.RegisterAttached("TimeScaleAttachedBehavior",
				typeof(ItemsAttachedBehaviorCore<TimelineView, TimeScaleBase>), typeof(TimelineView));
		}
		/// <summary>
		/// The strategy is created before TimeScales is assigned, because the TimeScales callback
		/// notifies viewStrategy. SetCurrentValue runs that callback and gives each instance its
		/// own collection, since the registered default is null.
		/// </summary>
		public TimelineView() {
			this.viewStrategy = CreateStrategy();
			this.customWorkTimesCache = new CustomTimelineWorkTimesCache();
			this.SetCurrentValue(TimeScalesProperty, new TimeScaleCollection());
		}
		public override ViewType Type { get { return ViewType.TimelineView; } }
		protected override bool IsRightCellContextMenuPlacementMode { get { return true; } }
		protected override DevExpress.XtraScheduler.TimeIntervalCollection CreateInnerVisibleIntervals() {
			return new DevExpress.XtraScheduler.TimeIntervalCollection();
		}
		/// <summary>
		/// Returns null while no scheduler is attached.
		/// </summary>
		internal override DevExpress.XtraScheduler.TimeIntervalCollection InnerActualVisibleIntervals {
			get { return Scheduler?.InnerVisibleIntervals; }
		}
		internal ITimeScaleController ScaleController { get { return viewStrategy.ScaleController; } }
		internal event RequestTimeScaleRulersHandler RequestTimeScaleRulers;
		internal event EventHandler ViewModeChanged;
		/// <summary>
		/// An equal value does nothing. The strategy is replaced before RecreateVisualData because
		/// that method asks viewStrategy for the visual data. Activation logic reruns only when
		/// attached, since OnIsActiveChangedCore dereferences Scheduler.
		/// </summary>
		internal TimelineViewMode ViewMode {
			get { return viewMode; }
			set {
				if(this.viewMode != value) {
					this.viewMode = value;
					this.viewStrategy = CreateStrategy();
					this.RecreateVisualData();
					if(ViewModeChanged != null)
						ViewModeChanged(this, EventArgs.Empty);
					if(this.Scheduler != null)
						OnIsActiveChangedCore();
				}
			}
		}
		/// <summary>
		/// Only Grouped mode selects ScheduleStrategy; every other mode uses TimelineStrategy.
		/// </summary>
		internal virtual TimelineViewStrategyBase CreateStrategy() {
			if(viewMode == TimelineViewMode.Grouped) return new ScheduleStrategy(this);
			return new TimelineStrategy(this);
		}
		public override void ZoomIn() {
			this.viewStrategy.ZoomIn();
		}
		public override void ZoomOut() {
			this.viewStrategy.ZoomOut();
		}
		/// <summary>
		/// The start is floored to the main scale. If GetTimeRange reports the end as aligned, the
		/// end is ceiled; otherwise it becomes the end of the range before the one containing the
		/// end. Empty intervals and a missing main scale return the input unchanged.
		/// </summary>
		public override DateTimeRange RoundSelectedInterval(DateTimeRange interval) {
			if(interval.IsEmpty) return interval;
			var scale = ScaleController.GetMainTimeScale();
			if(scale == null) return interval;
			bool isAligned = true;
			var oldTimeRange = scale.GetTimeRange(interval.End, out isAligned);
			return new DateTimeRange(scale.Floor(interval.Start), isAligned ? scale.Ceil(interval.End) : scale.GetPrevTimeRange(oldTimeRange.Start).End);
		}
		/// <summary>
		/// With ResourceAutoHeight, visibility is judged from the scroll viewer inside the timeline
		/// or schedule control. Otherwise the window of ResourcesPerPage rows starting at
		/// FirstVisibleResourceIndex is moved just enough to contain the resource.
		/// </summary>
		public override void EnsureResourceVisible(ResourceItem resource) {
			int resourceIndex = VisibleResources.IndexOf(resource);
			if(ResourceAutoHeight) {
				FrameworkElement w = null;
				if(Scheduler != null)
					w = (FrameworkElement)LayoutTreeHelper.GetVisualChildren(Scheduler).OfType<TimelineViewControl>().FirstOrDefault()
						?? LayoutTreeHelper.GetVisualChildren(Scheduler).OfType<ScheduleViewControl>().FirstOrDefault();
				var sv = w != null ? LayoutTreeHelper.GetVisualChildren(w).OfType<SchedulerScrollViewer>().FirstOrDefault() : null;
				// With no scroll viewer found, or a hidden one, the offset cannot be checked, so
				// the resource is simply made the first visible one.
				if(sv == null || !sv.IsVisible) {
					FirstVisibleResourceIndex = resourceIndex;
					return;
				}
				// Offset and viewport are compared as resource-row counts: offset 2 with viewport
				// 3 covers indices 2 to 4, so index 4 passes (5 <= 5) and index 5 does not.
				bool visible = sv.VerticalOffset <= resourceIndex && (resourceIndex + 1) <= (sv.VerticalOffset + sv.ViewportHeight);
				if(visible)
					return;
				FirstVisibleResourceIndex = resourceIndex;
				return;
			}
			// Resource above the window: it becomes the first visible row.
			if(FirstVisibleResourceIndex > resourceIndex) {
				FirstVisibleResourceIndex = resourceIndex;
				return;
			}
			// Resource below the window: shift so it becomes the last row; with first 0, 5 per
			// page and index 7, first becomes 7 - 5 + 1 = 3.
			if(FirstVisibleResourceIndex + ResourcesPerPage <= resourceIndex)
				FirstVisibleResourceIndex = resourceIndex - ResourcesPerPage + 1;
		}
		/// <summary>
		/// Requires an attached scheduler with at least one inner visible interval. The new start
		/// is the start of the range after the last interval's start, so the last visible interval
		/// leads the next page.
		/// </summary>
		public override void NavigateForward() {
			DateTime start = ScaleController.GetNextTimeRange(Scheduler.InnerVisibleIntervals[Scheduler.InnerVisibleIntervals.Count - 1].Start).Start;
			viewStrategy.NavigateCore(start, true);
		}
		/// <summary>
		/// Steps back IntervalCount ranges from the first visible interval. For example, with a
		/// daily scale and 10 intervals, the new start lies ten ranges before the current first
		/// one.
		/// </summary>
		public override void NavigateBackward() {
			DateTime start = Scheduler.InnerVisibleIntervals[0].Start;
			for(int i = 0; i < ScaleController.IntervalCount; i++) {
				start = ScaleController.GetPrevTimeRange(start).Start;
			}
			viewStrategy.NavigateCore(start, false);
		}
		/// <summary>
		/// Subscribes after base.OnAttached so Scheduler is available; OnDetaching removes the same
		/// two handlers before base detaches, keeping the pair balanced.
		/// </summary>
		protected override void OnAttached() {
			base.OnAttached();
			Scheduler.WorkDaysChanged += OnWorkDaysChanged;
			Scheduler.WorkTimeChanged += OnWorkTimeChanged;
		}
		protected override void OnDetaching() {
			Scheduler.WorkDaysChanged -= OnWorkDaysChanged;
			Scheduler.WorkTimeChanged -= OnWorkTimeChanged;
			base.OnDetaching();
		}
		/// <summary>
		/// Base and strategy updates both run while the scheduler's visible-interval event locker
		/// is held.
		/// </summary>
		protected override void OnIsActiveChangedCore() {
			Scheduler.visibleIntervalsEventLocker.DoLockedAction(() => {
				base.OnIsActiveChangedCore();
				this.viewStrategy.OnIsActiveChanged();
			});
		}
		protected override void OnStartChangedCore(DateTime start) {
			this.viewStrategy.OnStartChanged(start);
		}
		/// <summary>
		/// The strategy receives the base behavior as a callback and decides when, or whether, it
		/// runs.
		/// </summary>
		internal override void AfterStartChangedCore() {
			this.viewStrategy.AfterStartChanged(() => base.AfterStartChangedCore());
		}
		/// <summary>
		/// Defaults load only when the collection is still empty, so scales declared before
		/// initialization are kept.
		/// </summary>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);
			if(TimeScales.Count == 0)
				TimeScales.LoadDefaults();
		}
		protected virtual void OnIntervalCountChanged(int oldValue, int newValue) {
			viewStrategy.OnIntervalCountChanged();
		}
		protected virtual void OnWorkDaysChanged(object sender, EventArgs e) {
			viewStrategy.OnWorkDaysChanged();
		}
		protected virtual void OnWorkTimeChanged(object sender, EventArgs e) {
			viewStrategy.OnWorkTimeChanged();
		}
		/// <summary>
		/// Must mirror SubscribeTimeScale so that replaced scales no longer reach viewStrategy.
		/// </summary>
		protected virtual void UnsubscribeTimeScale(ITimeScale scale) {
			scale.IsEnabledChanged -= OnScaleIsEnabledChanged;
			scale.ShowHeadersChanged -= OnScaleShowHeadersChanged;
		}
		protected virtual void SubscribeTimeScale(ITimeScale scale) {
			scale.IsEnabledChanged += OnScaleIsEnabledChanged;
			scale.ShowHeadersChanged += OnScaleShowHeadersChanged;
		}
		internal override void NavigateNextInterval() {
			NavigateForward();
		}
		internal override void NavigatePrevInterval() {
			NavigateBackward();
		}
		internal override ITimeScale GetBaseTimeScale() {
			return ScaleController.GetMainTimeScale();
		}
		/// <summary>
		/// No clipping in this view; the selection is returned unchanged.
		/// </summary>
		internal override DateTimeRange IntersectWithVisibleIntervals(DateTimeRange selection) {
			return selection;
		}
		internal override DateTimeRange CreateDefaultSelectedInterval() {
			return viewStrategy.CreateDefaultSelectedInterval();
		}
		internal override SchedulerHitInfoBuilder CreateHitInfoBuilder() {
			return new ScheduleViewHitInfoBuilder();
		}
		/// <summary>
		/// Without a limit interval, the base scale's range containing the date is used. When that
		/// range is not aligned, the range before the date is taken, or the next one if the
		/// previous is empty. With a limit interval, the helper computes the range. Either way,
		/// VisibleIntervalsHelper applies the date and range.
		/// </summary>
		internal override void GoToDate(DateTime date) {
			DateTimeRange range = DateTimeRange.Empty;
			if(!this.HasLimitInterval) {
				bool isAligned;
				range = this.GetBaseTimeScale().GetTimeRange(date, out isAligned);
				if(!isAligned) {
					range = this.ScaleController.GetPrevTimeRange(date);
					if(range.IsEmpty)
						range = this.ScaleController.GetNextTimeRange(date);
				}
			} else {
				LimitIntervalHelper.CoerceTimelineStart((SchedulerViewBase)this, date, out range);
			}
			VisibleIntervalsHelper.Update(this, date, range);
		}
		internal override void MakeAppointmentVisible(AppointmentItem appointment) {
			this.viewStrategy.MakeAppointmentVisible(appointment);
		}
		/// <summary>
		/// A fresh collection is filled by the strategy for the given start, so callers never share
		/// or mutate a previous result.
		/// </summary>
		internal override DevExpress.XtraScheduler.TimeIntervalCollection CalculateVisibleIntervals(DateTime start) {
			DevExpress.XtraScheduler.TimeIntervalCollection result = CreateInnerVisibleIntervals();
			this.viewStrategy.CalculateVisibleIntervals(start, result);
			return result;
		}
		internal override bool CanZoomIn() {
			return viewStrategy.CanZoomIn();
		}
		internal override bool CanZoomOut() {
			return viewStrategy.CanZoomOut();
		}
		/// <summary>
		/// Visual data is replaced wholesale by the current strategy's output.
		/// </summary>
		internal override void RecreateVisualData() {
			this.VisualData = viewStrategy.CreateVisualData();
		}
		/// <summary>
		/// Left and Right step one scale range from an anchor cell. Up and Down change the selected
		/// resource, clamped to the list bounds. Home and End jump to the base-scale range at the
		/// first or last visible interval. The view scrolls when the new cell is outside the inner
		/// visible intervals.
		/// </summary>
		internal override void MoveSelection(SelectionAction direction, bool continueSelection) {
			var scale = GetBaseTimeScale();
			var resources = Scheduler.VisibleResources;
			var intervals = Scheduler.VisibleIntervals;
			var selection = Scheduler.SelectedInterval;
			// Picks the moving edge: the selection's start if it lies before the controller's
			// selected start, otherwise the last cell of the selection, found as the range before
			// its end.
			var start = selection.Start < Scheduler.CellSelectionController.SelectedInterval.Start ? selection.Start : scale.GetPrevTimeRange(selection.End).Start;
			var newSelection = selection;
			int resourceIndex = resources.IndexOf(Scheduler.SelectedResource);
			bool switchResource = false;
			switch(direction) {
				case SelectionAction.Right:
					newSelection = ScaleController.GetNextTimeRange(start);
					// A move to an invalid range is abandoned without changing the selection or
					// scrolling.
					if(!Scheduler.CheckValidRange(newSelection)) return;
					break;
				case SelectionAction.Left:
					newSelection = ScaleController.GetPrevTimeRange(start);
					if(!Scheduler.CheckValidRange(newSelection)) return;
					break;
				case SelectionAction.Down:
					// Clamped: with 3 resources, index 2 stays at 2 instead of leaving the list.
					resourceIndex = (resourceIndex < resources.Count - 1) ? resourceIndex + 1 : resourceIndex;
					switchResource = true;
					break;
				case SelectionAction.Up:
					resourceIndex = (resourceIndex > 0) ? resourceIndex - 1 : resourceIndex;
					switchResource = true;
					break;
				case SelectionAction.Home:
					newSelection = scale.GetTimeRange(intervals.First().Start);
					break;
				case SelectionAction.End:
					newSelection = scale.GetTimeRange(intervals.Last().Start);
					break;
			}
			var visibleInterval = Scheduler.InnerVisibleIntervals;
			// Moving before the visible start scrolls so the new cell becomes the first visible
			// one.
			if(newSelection.Start < visibleInterval.Start)
				Scheduler.Start = newSelection.Start;
			// Moving past the visible end advances by one interval when there are several; with
			// only one, the view jumps to the new cell.
			if(newSelection.Start >= visibleInterval.End)
				Scheduler.Start = visibleInterval.Count > 1 ? visibleInterval[1].Start : newSelection.Start;
			// When extending, Up and Down leave newSelection equal to the current selection, so
			// the resource change is not applied.
			if(continueSelection)
				Scheduler.CellSelectionController.ContinueSelection(newSelection);
			else {
				if(switchResource) {
					var resource = resources[resourceIndex];
					Scheduler.CellSelectionController.ChangeSelectedResource(resource);
					EnsureResourceVisible(resource);
				} else
					Scheduler.CellSelectionController.SetSelection(newSelection);
			}
		}
		/// <summary>
		/// Runs only for an attached, active view with custom work time. Visible intervals are
		/// collapsed to distinct calendar days, each as a whole-day interval, so 9:00–10:00 and
		/// 14:00–15:00 on one day give a single day interval.
		/// </summary>
		internal override void UpdateInnerVisibleWorkTime(DevExpress.XtraScheduler.TimeIntervalCollection visibleIntervals) {
			if(Scheduler != null && IsActive && Scheduler.IsCustomWorkTime) {
				var intervals = visibleIntervals.ToList();
				var days = intervals.Select(x => x.Start.Date).Distinct().ToList();
				DevExpress.XtraScheduler.TimeIntervalCollection actualIntervals = new DevExpress.XtraScheduler.TimeIntervalCollection();
				days.Select(x => new DevExpress.XtraScheduler.TimeInterval(x, TimeSpan.FromDays(1))).ToList().ForEach(x => actualIntervals.Add(x));
				base.CalculateWorkTimes(customWorkTimesCache, actualIntervals, Scheduler.VisibleResources);
			}
		}
		/// <summary>
		/// Subscriptions are updated before the strategy is notified, so the strategy reacts with
		/// handlers already matching the collection.
		/// </summary>
		internal virtual void OnTimeScalesCollectionChangedCore(IList oldItems, IList newItems) {
			UpdateTimescaleSubscriptions(oldItems, newItems);
			viewStrategy.OnTimeScalesCollectionChanged();
		}
		/// <summary>
		/// Null lists are skipped; every item must implement ITimeScale because of the cast.
		/// </summary>
		internal void UpdateTimescaleSubscriptions(IList oldScales, IList newScales) {
			if(oldScales != null) {
				foreach(var scale in oldScales) {
					this.UnsubscribeTimeScale((ITimeScale)scale);
				}
			}
			if(newScales != null) {
				foreach(var scale in newScales) {
					this.SubscribeTimeScale((ITimeScale)scale);
				}
			}
		}
		void OnScaleIsEnabledChanged(object sender, ValueChangedEventArgs<bool> e) {
			viewStrategy.OnScaleIsEnabledChanged();
		}
		void OnScaleShowHeadersChanged(object sender, ValueChangedEventArgs<bool> e) {
			viewStrategy.OnScaleShowHeadersChanged();
		}
		/// <summary>
		/// On replacement of the whole collection, the old and new collections themselves serve as
		/// the removed and added item lists.
		/// </summary>
		void OnTimeScalesChanged(TimeScaleCollection oldValue, TimeScaleCollection newValue) {
			if(oldValue != null)
				oldValue.CollectionChanged -= OnTimeScalesCollectionChanged;
			if(newValue != null) {
				newValue.CollectionChanged += OnTimeScalesCollectionChanged;
			}
			OnTimeScalesCollectionChangedCore(oldValue, newValue);
		}
		void OnTimeScalesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			OnTimeScalesCollectionChangedCore(e.OldItems, e.NewItems);
		}
		/// <summary>
		/// Generated items become FixedTimeScale instances, placed into TimeScales and built with
		/// the time scale style, template and selector properties.
		/// </summary>
		void OnTimeScalesSourceChanged(DependencyPropertyChangedEventArgs e) {
			ItemsAttachedBehaviorCore<TimelineView, TimeScaleBase>.OnItemsSourcePropertyChanged(
				this, e, TimeScaleAttachedBehaviorProperty, TimeScaleTemplateProperty, TimeScaleTemplateSelectorProperty,
				TimeScaleStyleProperty, x => x.TimeScales, x => new FixedTimeScale());
		}
		/// <summary>
		/// Style, template and selector changes all share this handler, which refreshes the items
		/// behavior stored in the attached property.
		/// </summary>
		void OnTimeScaleTemplateChanged(DependencyPropertyChangedEventArgs e) {
			ItemsAttachedBehaviorCore<TimelineView, TimeScaleBase>.OnItemsGeneratorTemplatePropertyChanged(
				this, e, TimeScaleAttachedBehaviorProperty);
		}
		/// <summary>
		/// Raised only when a handler is attached; the null-conditional call makes the event
		/// optional.
		/// </summary>
		internal void RaiseRequestTimeScaleRulers(RequestTimeScaleRulersEventArgs args) {
			RequestTimeScaleRulers?.Invoke(this, args);
		}
	}
}
