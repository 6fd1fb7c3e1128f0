/*
 * Extends the WPF ScrollViewer for the scheduler with extra pieces: boxes beside the scroll bars,
 * offset properties that only trigger a scroll, a scroll tip on the vertical bar, offset snapping,
 * hot zones for scrolling during a drag, touch pan and pinch handling, and bindable scroll
 * commands. OnApplyTemplate finds the scroll-bar parts and wires their events. After that, a mouse
 * release on either bar, or the end of a touch pan, checks whether the offset sits at zero or at
 * its maximum; if so, a boundary event is raised on a later Render-priority dispatcher pass. Touch
 * input goes through a state object held in manipulationState: a default panning state either
 * locks panning to one axis or hands over to a pinch state that reports ZoomGesture.
 * ScrollCommands listens to ScrollChanged and re-evaluates which of its twelve commands can run.
 */
namespace DevExpress.Garsator.Scheduling.Visual {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Threading;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Mvvm;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Core.Internal;
	using DevExpress.Garsator.Core.Native;
	using DevExpress.Garsator.Layout.Core;
	using DevExpress.Garsator.Scheduling.Input;
	using DevExpress.Garsator.Scheduling.Internal;
	using DevExpress.Garsator.Scheduling.Panels;
	using DevExpress.Garsator.Scheduling.VisualData;
	using DevExpress.XtraScheduler;
	using DevExpress.XtraScheduler.Internal;

	public partial class SchedulerScrollViewer : ScrollViewer {
		/// <summary>
		/// These identifiers are assigned in the static constructor through out parameters of the
		/// registrator; the read-only ones are written only through their private keys.
		/// </summary>
		public static readonly DependencyProperty HorizontalScrollBarControlBoxVisibilityProperty;
		public static readonly DependencyProperty VerticalScrollBarControlBoxVisibilityProperty;
		public static readonly DependencyProperty HorizontalScrollBarControlBoxProperty;
		public static readonly DependencyProperty HorizontalScrollBarControlBoxTemplateProperty;
		public static readonly DependencyProperty VerticalScrollBarControlBoxProperty;
		public static readonly DependencyProperty VerticalScrollBarControlBoxTemplateProperty;
		/// <summary>
		/// SetHorizontalOffset and SetVerticalOffset act as scroll requests rather than stored
		/// values; see CoerceSetHorizontalOffset and CoerceSetVerticalOffset.
		/// </summary>
		public static readonly DependencyProperty SetHorizontalOffsetProperty;
		public static readonly DependencyProperty SetVerticalOffsetProperty;
		public static readonly DependencyProperty IsDeferredVerticalScrollingEnabledProperty;
		public static readonly DependencyProperty ShowScrollTipProperty;
		public static readonly DependencyProperty HScrollSnappingProperty;
		public static readonly DependencyProperty VScrollSnappingProperty;
		public static readonly DependencyProperty VerticalScrollBarActualWidthProperty;
		static readonly DependencyPropertyKey VerticalScrollBarActualWidthPropertyKey;
		public static readonly DependencyProperty HorizontalScrollBarActualHeightProperty;
		static readonly DependencyPropertyKey HorizontalScrollBarActualHeightPropertyKey;
		public static readonly DependencyProperty CornerBoxStyleProperty;
		public static readonly DependencyProperty CommandsProperty;
		static readonly DependencyPropertyKey CommandsPropertyKey;

		/// <summary>
		/// Focusable is overridden to false, so the viewer itself does not take keyboard focus. The
		/// two offset-request properties default to NaN and have coercion callbacks. The
		/// control-box properties have change callbacks that keep the logical tree in step.
		/// </summary>
		static SchedulerScrollViewer() {
			DependencyPropertyRegistrator<SchedulerScrollViewer>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(FocusableProperty, false)

				.Register(x => x.CornerBoxStyle, out CornerBoxStyleProperty, null)

				.Register(x => x.HorizontalScrollBarControlBoxVisibility, out HorizontalScrollBarControlBoxVisibilityProperty, Visibility.Collapsed)
				.Register(x => x.VerticalScrollBarControlBoxVisibility, out VerticalScrollBarControlBoxVisibilityProperty, Visibility.Collapsed)


				.Register(x => x.HorizontalScrollBarControlBox, out HorizontalScrollBarControlBoxProperty, null, (x, oldValue, newValue) => x.OnHorizontalScrollBarControlBoxChanged(oldValue, newValue))
				.Register(x => x.HorizontalScrollBarControlBoxTemplate, out HorizontalScrollBarControlBoxTemplateProperty, null)
				.Register(x => x.VerticalScrollBarControlBox, out VerticalScrollBarControlBoxProperty, null, (x, oldValue, newValue) => x.OnVerticalScrollBarControlBoxChanged(oldValue, newValue))
				.Register(x => x.VerticalScrollBarControlBoxTemplate, out VerticalScrollBarControlBoxTemplateProperty, null)

				.Register(x => x.VScrollSnapping, out VScrollSnappingProperty, false)
				.Register(x => x.HScrollSnapping, out HScrollSnappingProperty, false)

				.Register(x => x.SetVerticalOffset, out SetVerticalOffsetProperty, double.NaN, (x, value) => x.CoerceSetVerticalOffset(value))
				.Register(x => x.SetHorizontalOffset, out SetHorizontalOffsetProperty, double.NaN, (x, value) => x.CoerceSetHorizontalOffset(value))

				.RegisterReadOnly(x => x.VerticalScrollBarActualWidth, out VerticalScrollBarActualWidthPropertyKey, out VerticalScrollBarActualWidthProperty, 0d, null)
				.RegisterReadOnly(x => x.HorizontalScrollBarActualHeight, out HorizontalScrollBarActualHeightPropertyKey, out HorizontalScrollBarActualHeightProperty, 0d, null)

				.Register(x => x.ShowScrollTip, out ShowScrollTipProperty, false, (x, oldValue, newValue) => x.OnShowScrollTipChanged(oldValue, newValue))
				.Register(x => x.IsDeferredVerticalScrollingEnabled, out IsDeferredVerticalScrollingEnabledProperty, false)
				.RegisterReadOnly(x => x.Commands, out CommandsPropertyKey, out CommandsProperty, null)
			;
		}
		/// <summary>
		/// Classic style forces the standard scroll-bar mode, which also makes
		/// UpdateScrollBarActualWidth report measured bar sizes instead of the zeros it uses for
		/// TouchOverlap.
		/// </summary>
		public SchedulerScrollViewer() {
			if(SchedulerControl.UseClassicStyle)
				ScrollBarExtensions.SetScrollBarMode(this, ScrollBarMode.Standard);
			// Commands is created before any template is applied, so bindings to it resolve at
			// once; its CanExecute results are refreshed after the template applies and on every
			// ScrollChanged.
			this.Commands = new ScrollCommands(this);
			// Handled by OnRequestBringIntoViewChanged, which marks every bring-into-view request
			// that reaches this viewer as handled, so the request stops routing here.
			RequestBringIntoView += OnRequestBringIntoViewChanged;
		}
		public Style CornerBoxStyle {
			get { return (Style)GetValue(CornerBoxStyleProperty); }
			set { SetValue(CornerBoxStyleProperty, value); }
		}
		public Visibility HorizontalScrollBarControlBoxVisibility {
			get { return (Visibility)GetValue(HorizontalScrollBarControlBoxVisibilityProperty); }
			set { SetValue(HorizontalScrollBarControlBoxVisibilityProperty, value); }
		}
		public Visibility VerticalScrollBarControlBoxVisibility {
			get { return (Visibility)GetValue(VerticalScrollBarControlBoxVisibilityProperty); }
			set { SetValue(VerticalScrollBarControlBoxVisibilityProperty, value); }
		}
		/// <summary>
		/// Content shown beside the horizontal bar; when it is a DependencyObject,
		/// OnHorizontalScrollBarControlBoxChanged also makes it a logical child of this viewer.
		/// </summary>
		public object HorizontalScrollBarControlBox {
			get { return GetValue(HorizontalScrollBarControlBoxProperty); }
			set { SetValue(HorizontalScrollBarControlBoxProperty, value); }
		}
		public DataTemplate HorizontalScrollBarControlBoxTemplate {
			get { return (DataTemplate)GetValue(HorizontalScrollBarControlBoxTemplateProperty); }
			set { SetValue(HorizontalScrollBarControlBoxTemplateProperty, value); }
		}
		/// <summary>
		/// Same as the horizontal box: a DependencyObject value joins this viewer's logical
		/// children.
		/// </summary>
		public object VerticalScrollBarControlBox {
			get { return GetValue(VerticalScrollBarControlBoxProperty); }
			set { SetValue(VerticalScrollBarControlBoxProperty, value); }
		}
		public DataTemplate VerticalScrollBarControlBoxTemplate {
			get { return (DataTemplate)GetValue(VerticalScrollBarControlBoxTemplateProperty); }
			set { SetValue(VerticalScrollBarControlBoxTemplateProperty, value); }
		}
		/// <summary>
		/// When true, touch panning floors the horizontal offset and a mouse release on the bar
		/// rounds it to a whole number. In timeline view, hot zones on the time axis also move a
		/// page per step instead of a line.
		/// </summary>
		public bool HScrollSnapping {
			get { return (bool)GetValue(HScrollSnappingProperty); }
			set { SetValue(HScrollSnappingProperty, value); }
		}
		public bool VScrollSnapping {
			get { return (bool)GetValue(VScrollSnappingProperty); }
			set { SetValue(VScrollSnappingProperty, value); }
		}
		/// <summary>
		/// Writing a number here scrolls to that offset, and the property then reads back as NaN
		/// again.
		/// </summary>
		public double SetVerticalOffset {
			get { return (double)GetValue(SetVerticalOffsetProperty); }
			set { SetValue(SetVerticalOffsetProperty, value); }
		}
		public double SetHorizontalOffset {
			get { return (double)GetValue(SetHorizontalOffsetProperty); }
			set { SetValue(SetHorizontalOffsetProperty, value); }
		}
		/// <summary>
		/// Forced to zero in TouchOverlap mode; otherwise the actual width of the vertical bar
		/// area, or zero when that area is hidden or absent.
		/// </summary>
		public double VerticalScrollBarActualWidth {
			get { return (double)GetValue(VerticalScrollBarActualWidthProperty); }
			private set { SetValue(VerticalScrollBarActualWidthPropertyKey, value); }
		}
		public double HorizontalScrollBarActualHeight {
			get { return (double)GetValue(HorizontalScrollBarActualHeightProperty); }
			private set { SetValue(HorizontalScrollBarActualHeightPropertyKey, value); }
		}
		public bool ShowScrollTip {
			get { return (bool)GetValue(ShowScrollTipProperty); }
			set { SetValue(ShowScrollTipProperty, value); }
		}
		/// <summary>
		/// While the vertical bar is pressed, this turns on the base IsDeferredScrollingEnabled and
		/// restores its earlier value after the release.
		/// </summary>
		public bool IsDeferredVerticalScrollingEnabled {
			get { return (bool)GetValue(IsDeferredVerticalScrollingEnabledProperty); }
			set { SetValue(IsDeferredVerticalScrollingEnabledProperty, value); }
		}
		public ScrollCommands Commands {
			get { return (ScrollCommands)GetValue(CommandsProperty); }
			private set { SetValue(CommandsPropertyKey, value); }
		}
	}

	public partial class SchedulerScrollViewer {
		#region Events
		public event EventHandler StartHorizontalScrollThumbTrack;
		public event EventHandler StartVerticalScrollThumbTrack;
		public event EventHandler EndHorizontalScrollThumbTrack;
		public event EventHandler EndVerticalScrollThumbTrack;
		/// <summary>
		/// Raised one Render-priority dispatcher pass after a scroll-bar release or an endless
		/// hot-zone step leaves the offset at zero or at its maximum; the args carry the side that
		/// was reached.
		/// </summary>
		public event EventHandler<ReportExtendBoundaryEventArgs> ReportExtendBoundary;
		/// <summary>
		/// The same kind of report, raised at the end of a touch pan instead of a scroll-bar
		/// action.
		/// </summary>
		public event EventHandler<ReportExtendBoundaryEventArgs> ReportManipulationExtendBoundary;
		/// <summary>
		/// Raised after a two-finger pinch completes; it carries the total horizontal scale factor
		/// of the gesture.
		/// </summary>
		public event EventHandler<ZoomGestureEventArgs> ZoomGesture;
		#endregion

		protected SchedulerScrollBar HorizontalScrollBar { get; private set; }
		protected SchedulerScrollBar VerticalScrollBar { get; private set; }
		protected FrameworkElement HorizontalScrollBarArea { get; private set; }
		protected FrameworkElement VerticalScrollBarArea { get; private set; }
		/// <summary>
		/// Merges the control-box elements held in logicalChildren with the base logical children,
		/// so logical tree walks and inherited values reach them.
		/// </summary>
		protected override IEnumerator LogicalChildren { get { return new Core.Native.MergedEnumerator(base.LogicalChildren, logicalChildren.GetEnumerator()); } }
		/// <summary>
		/// The base IsDeferredScrollingEnabled value captured when the vertical bar was pressed,
		/// restored on release.
		/// </summary>
		bool oldIsDeferredScrollingEnabled;
		/// <summary>
		/// Exists only while ShowScrollTip is true; OnShowScrollTipChanged creates and drops it.
		/// </summary>
		DispatcherTimer ScrollDelayTimer { get; set; }
		List<DependencyObject> logicalChildren = new List<DependencyObject>();
		/// <summary>
		/// Touch state for the gesture; it stays null until the first gesture starts. The snapping
		/// checks treat any non-null value as a manipulation in progress.
		/// </summary>
		EmptyManipulationState manipulationState;
		/// <summary>
		/// Largest horizontal offset: extent minus viewport, clamped at zero, or zero when there is
		/// no ScrollInfo. Example: extent 30 and viewport 7 give 23; extent 5 and viewport 7 give
		/// 0.
		/// </summary>
		double HMaxOffset {
			get { return ScrollInfo == null ? 0d : Math.Max(0, ScrollInfo.ExtentWidth - ScrollInfo.ViewportWidth); }
		}
		double VMaxOffset {
			get { return ScrollInfo == null ? 0d : Math.Max(0, ScrollInfo.ExtentHeight - ScrollInfo.ViewportHeight); }
		}
		/// <summary>
		/// Handlers are removed from the old parts first, so re-templating never leaves this viewer
		/// listening to discarded scroll bars. Parts missing from the template come back null, and
		/// SubscribeElements skips them.
		/// </summary>
		public override void OnApplyTemplate() {
			UnsubscribeElements();
			base.OnApplyTemplate();
			VerticalScrollBar = (SchedulerScrollBar)GetTemplateChild("PART_VerticalScrollBar");
			HorizontalScrollBar = (SchedulerScrollBar)GetTemplateChild("PART_HorizontalScrollBar");
			VerticalScrollBarArea = (FrameworkElement)GetTemplateChild("PART_VerticalScrollBarArea");
			HorizontalScrollBarArea = (FrameworkElement)GetTemplateChild("PART_HorizontalScrollBarArea");
			SubscribeElements();
			UpdateScrollBarActualWidth();
			// The command refresh is posted to the dispatcher rather than run here, so it happens
			// after the current template pass has finished.
			Dispatcher.BeginInvoke(new Action(() => this.Commands.UpdateCommands()));
		}
		/// <summary>
		/// Snapping is switched off while manipulationState is set, so callers of this check do not
		/// snap touch panning.
		/// </summary>
		internal bool ShouldVScrollSnapping() {
			bool isInManipulationMode = manipulationState != null;
			return VScrollSnapping && !isInManipulationMode;
		}
		internal bool ShouldHScrollSnapping() {
			return HScrollSnapping && manipulationState == null;
		}
		/// <summary>
		/// Runs the vertical press and release logic back to back without a mouse. It briefly
		/// enables deferred scrolling if configured, starts and then stops the tip timer, and posts
		/// the boundary check that may raise ReportExtendBoundary with Up or Down.
		/// </summary>
		internal void OnVerticalScrollBarChanged() {
			OnVerticalScrollBarPreviewMouseDown();
			OnVerticalScrollBarPreviewMouseUp();
		}
		/// <summary>
		/// Builds the edge zones used while dragging. Agenda and list views get none (null), as
		/// does mode None. Month view scrolls its time area vertically and timeline view
		/// horizontally; every other view takes the day layout. The resource axis gets zones only
		/// when grouping is on and ScrollResourceArea is set.
		/// </summary>
		internal List<ScrollForDragController.HotZoneInfo> CreateHotZoneInfos(ViewType viewType, SchedulerGroupType groupType, ScrollOnDragMode mode) {
			if(viewType == ViewType.AgendaView || viewType == ViewType.ListView || mode == ScrollOnDragMode.None)
				return null;
			// Every zone shares the default delay and zone size defined on HotZoneInfo.
			TimeSpan delay = ScrollForDragController.HotZoneInfo.DefaultDelay;
			double hotZoneSize = ScrollForDragController.HotZoneInfo.DefaultHotZoneSize;
			switch(viewType) {
				case ViewType.MonthView:
					return CreateMonthInfos(groupType, hotZoneSize, delay, mode);
				case ViewType.TimelineView:
					return CreateTimelineInfos(groupType, hotZoneSize, delay, mode);
			}
			return CreateDayInfos(groupType, hotZoneSize, delay, mode);
		}
		/// <summary>
		/// Sends one step of a hot-zone scroll to the handler for its direction; any other
		/// Direction value does nothing.
		/// </summary>
		internal void ChangeScroll(ScrollForDragController.HotZoneInfo info) {
			switch(info.Direction) {
				case Direction.Left:
					ScrollToLeft(info);
					break;
				case Direction.Right:
					ScrollToRight(info);
					break;
				case Direction.Up:
					ScrollToUp(info);
					break;
				case Direction.Down:
					ScrollToDown(info);
					break;
			}
		}
		#region CreateHotZoneInfos
		/// <summary>
		/// In month view the time area runs vertically and is endless, so each step re-checks the
		/// boundary. It moves a page per step with VScrollSnapping and a line otherwise. A capacity
		/// of four covers the two pairs that can be added.
		/// </summary>
		List<ScrollForDragController.HotZoneInfo> CreateMonthInfos(SchedulerGroupType groupType, double hotZoneSize, TimeSpan delay, ScrollOnDragMode mode) {
			List<ScrollForDragController.HotZoneInfo> infos = new List<ScrollForDragController.HotZoneInfo>(4);
			if(mode.HasFlag(ScrollOnDragMode.ScrollTimeArea))
				InitVerticalScrolling(infos, VScrollSnapping ? OfficeScrollChangeMode.Page : OfficeScrollChangeMode.Line, hotZoneSize, delay, true);
			if(groupType != SchedulerGroupType.None && mode.HasFlag(ScrollOnDragMode.ScrollResourceArea))
				InitHorizontalScrolling(infos, OfficeScrollChangeMode.Line, hotZoneSize, delay, false);
			return infos;
		}
		/// <summary>
		/// Timeline view mirrors the month layout: endless horizontal time scrolling, with vertical
		/// line scrolling for resources.
		/// </summary>
		List<ScrollForDragController.HotZoneInfo> CreateTimelineInfos(SchedulerGroupType groupType, double hotZoneSize, TimeSpan delay, ScrollOnDragMode mode) {
			List<ScrollForDragController.HotZoneInfo> infos = new List<ScrollForDragController.HotZoneInfo>(4);
			if(mode.HasFlag(ScrollOnDragMode.ScrollTimeArea))
				InitHorizontalScrolling(infos, HScrollSnapping ? OfficeScrollChangeMode.Page : OfficeScrollChangeMode.Line, hotZoneSize, delay, true);
			if(groupType != SchedulerGroupType.None && mode.HasFlag(ScrollOnDragMode.ScrollResourceArea))
				InitVerticalScrolling(infos, OfficeScrollChangeMode.Line, hotZoneSize, delay, false);
			return infos;
		}
		/// <summary>
		/// Day-style views: vertical time scrolling is not endless, and resources scroll
		/// horizontally by line.
		/// </summary>
		List<ScrollForDragController.HotZoneInfo> CreateDayInfos(SchedulerGroupType groupType, double hotZoneSize, TimeSpan delay, ScrollOnDragMode mode) {
			List<ScrollForDragController.HotZoneInfo> infos = new List<ScrollForDragController.HotZoneInfo>(4);
			if(mode.HasFlag(ScrollOnDragMode.ScrollTimeArea))
				InitVerticalScrolling(infos, VScrollSnapping ? OfficeScrollChangeMode.Page : OfficeScrollChangeMode.Line, hotZoneSize, delay, false);
			if(groupType != SchedulerGroupType.None && mode.HasFlag(ScrollOnDragMode.ScrollResourceArea))
				InitHorizontalScrolling(infos, OfficeScrollChangeMode.Line, hotZoneSize, delay, false);
			return infos;
		}
		/// <summary>
		/// Adds an Up zone and a Down zone with identical settings.
		/// </summary>
		void InitVerticalScrolling(List<ScrollForDragController.HotZoneInfo> infos, OfficeScrollChangeMode type, double hotZoneSize, TimeSpan delay, bool endless) {
			infos.Add(new ScrollForDragController.HotZoneInfo(type, Direction.Up, hotZoneSize, delay, endless));
			infos.Add(new ScrollForDragController.HotZoneInfo(type, Direction.Down, hotZoneSize, delay, endless));
		}
		/// <summary>
		/// Adds a Left zone and a Right zone with identical settings.
		/// </summary>
		void InitHorizontalScrolling(List<ScrollForDragController.HotZoneInfo> infos, OfficeScrollChangeMode type, double hotZoneSize, TimeSpan delay, bool endless) {
			infos.Add(new ScrollForDragController.HotZoneInfo(type, Direction.Left, hotZoneSize, delay, endless));
			infos.Add(new ScrollForDragController.HotZoneInfo(type, Direction.Right, hotZoneSize, delay, endless));
		}
		#endregion
		#region ChangeScroll
		/// <summary>
		/// Line mode uses the ScrollViewer's own LineLeft, while page mode moves back by the zone's
		/// Offset. Endless zones then run the horizontal boundary check. The zone is suspended once
		/// the offset is at or below zero.
		/// </summary>
		void ScrollToLeft(ScrollForDragController.HotZoneInfo info) {
			if(info.Type == OfficeScrollChangeMode.Line)
				LineLeft();
			else
				ScrollToHorizontalOffset(HorizontalOffset - info.Offset);
			if(info.Endless)
				OnHorizontalScrollBarPreviewExtendBoundary();
			info.IsSuspended = HorizontalOffset <= 0;
		}
		/// <summary>
		/// Mirror of ScrollToLeft; here the zone is suspended when HorizontalOffset reaches
		/// ScrollableWidth.
		/// </summary>
		void ScrollToRight(ScrollForDragController.HotZoneInfo info) {
			if(info.Type == OfficeScrollChangeMode.Line)
				LineRight();
			else
				ScrollToHorizontalOffset(HorizontalOffset + info.Offset);
			if(info.Endless)
				OnHorizontalScrollBarPreviewExtendBoundary();
			info.IsSuspended = HorizontalOffset >= ScrollableWidth;
		}
		/// <summary>
		/// Endless vertical zones go through OnVerticalScrollBarChanged, so the boundary check runs
		/// the same way as after a mouse release on the vertical bar.
		/// </summary>
		void ScrollToUp(ScrollForDragController.HotZoneInfo info) {
			if(info.Type == OfficeScrollChangeMode.Line)
				LineUp();
			else
				ScrollToVerticalOffset(VerticalOffset - info.Offset);
			if(info.Endless)
				OnVerticalScrollBarChanged();
			info.IsSuspended = VerticalOffset <= 0;
		}
		void ScrollToDown(ScrollForDragController.HotZoneInfo info) {
			if(info.Type == OfficeScrollChangeMode.Line)
				LineDown();
			else
				ScrollToVerticalOffset(VerticalOffset + info.Offset);
			if(info.Endless)
				OnVerticalScrollBarChanged();
			info.IsSuspended = VerticalOffset >= ScrollableHeight;
		}
		#endregion
		#region Raise####Events
		/// <summary>
		/// Each raise helper invokes its event only when a handler is attached; the helpers are
		/// virtual so derived viewers can intercept them.
		/// </summary>
		protected virtual void RaiseStartHorizontalScrollThumbTrack() {
			if(StartHorizontalScrollThumbTrack != null)
				StartHorizontalScrollThumbTrack(this, EventArgs.Empty);
		}
		protected virtual void RaiseStartVerticalScrollThumbTrack() {
			if(StartVerticalScrollThumbTrack != null)
				StartVerticalScrollThumbTrack(this, EventArgs.Empty);
		}
		protected virtual void RaiseEndHorizontalScrollThumbTrack() {
			if(EndHorizontalScrollThumbTrack != null)
				EndHorizontalScrollThumbTrack(this, EventArgs.Empty);
		}
		protected virtual void RaiseEndVerticalScrollThumbTrack() {
			if(EndVerticalScrollThumbTrack != null)
				EndVerticalScrollThumbTrack(this, EventArgs.Empty);
		}
		#endregion
		#region Manipulation
		/// <summary>
		/// A fresh default state is created for each gesture before the base call, so every gesture
		/// starts in panning mode. Scale is added to the allowed modes so that two-finger pinches
		/// produce scale deltas the default state can detect.
		/// </summary>
		protected override void OnManipulationStarting(ManipulationStartingEventArgs e) {
			manipulationState = new ManipulationDefaultState(this);
			base.OnManipulationStarting(e);
			e.Mode |= ManipulationModes.Scale;
			manipulationState.OnManipulationStarting(e);
		}
		/// <summary>
		/// The remaining manipulation overrides route through the current state and pass the base
		/// handler along, so each state decides whether the ScrollViewer's own behaviour runs.
		/// </summary>
		protected override void OnManipulationDelta(ManipulationDeltaEventArgs e) {
			manipulationState.OnManipulationDelta(e, base.OnManipulationDelta);
		}
		protected override void OnManipulationInertiaStarting(ManipulationInertiaStartingEventArgs e) {
			manipulationState.OnManipulationInertiaStarting(e, base.OnManipulationInertiaStarting);
		}
		protected override void OnManipulationCompleted(ManipulationCompletedEventArgs e) {
			manipulationState.OnManipulationCompleted(e, base.OnManipulationCompleted);
		}
		/// <summary>
		/// Pinch state: it swallows every delta and inertia event so the content does not pan
		/// during a pinch. On completion it lets the base handler run and then raises ZoomGesture
		/// with the total X scale.
		/// </summary>
		class ScaleManipulationState : EmptyManipulationState {
			public ScaleManipulationState(SchedulerScrollViewer viewer)
				: base(viewer) {
			}
			public override void OnManipulationStarting(ManipulationStartingEventArgs e) {
				base.OnManipulationStarting(e);
			}
			public override void OnManipulationDelta(ManipulationDeltaEventArgs e, Action<ManipulationDeltaEventArgs> defaultHandler) {
				e.Handled = true;
			}
			public override void OnManipulationInertiaStarting(ManipulationInertiaStartingEventArgs e, Action<ManipulationInertiaStartingEventArgs> defaultHandler) {
				e.Handled = true;
			}
			public override void OnManipulationCompleted(ManipulationCompletedEventArgs e, Action<ManipulationCompletedEventArgs> defaultHandler) {
				defaultHandler(e);
				// Posted at Render priority rather than raised inline, so the event fires after
				// the base completion handling has returned.
				Viewer.Dispatcher.BeginInvoke(new Action<double>(Viewer.RaiseZoomGesture), DispatcherPriority.Render, e.TotalManipulation.Scale.X);
			}
		}
		/// <summary>
		/// Wraps the ScrollViewer's non-public panning record, read by reflection through the field
		/// name _panningInfo, and builds delegates to its public accessors by their method names.
		/// It exposes where the pan started, lets the locked axis be rewritten, and works out how
		/// many pixels one offset unit covers.
		/// </summary>
		class PanningInfoController {
			static readonly Func<ScrollViewer, object> get_panningInfo = ReflectionHelper.CreateFieldGetter<ScrollViewer, object>(typeof(ScrollViewer), "_panningInfo", BindingFlags.Instance | BindingFlags.NonPublic);
			object panningInfo;
			SchedulerScrollViewer viewer;
			Func<object, double> get_PanningInfo_OriginalHorizontalOffset;
			Func<object, double> get_PanningInfo_OriginalVerticalOffset;
			Func<object, PanningMode> get_PanningInfo_PanningMode;
			Action<object, PanningMode> set_PanningInfo_PanningMode;
			public PanningInfoController(SchedulerScrollViewer viewer) {
				this.viewer = viewer;
				this.panningInfo = get_panningInfo(viewer);
				// When the field is null, the controller keeps no accessors and no pixel ratios.
				if(this.panningInfo == null)
					return;
				this.get_PanningInfo_OriginalHorizontalOffset = GetPublicPropertyGetter<double>("get_OriginalHorizontalOffset");
				this.get_PanningInfo_OriginalVerticalOffset = GetPublicPropertyGetter<double>("get_OriginalVerticalOffset");
				this.get_PanningInfo_PanningMode = GetPublicPropertyGetter<PanningMode>("get_PanningMode");
				this.set_PanningInfo_PanningMode = SetPublicPropertySetter<PanningMode>("set_PanningMode");
				// Pixels per offset unit on each axis, found as presenter size divided by viewport
				// size. Example: a 600-pixel presenter showing a 3-unit viewport gives 200. A
				// viewport of zero gives 0.
				var presenter = viewer.GetTemplateChild("PART_ScrollContentPresenter") as ScrollContentPresenter;
				double viewportWidth = viewer.ViewportWidth;
				double viewportHeight = viewer.ViewportHeight;
				if(presenter != null) {
					this.DeltaPerHorizontalOffset = viewportWidth.AreClose(0) ? 0 : presenter.ActualWidth / viewportWidth;
					this.DeltaPerVerticalOffset = viewportHeight.AreClose(0) ? 0 : presenter.ActualHeight / viewportHeight;
				}
			}
			public bool IsStarted { get; set; }
			/// <summary>
			/// Read fresh from the viewer on each access, unlike panningInfo, which is the record
			/// captured at construction.
			/// </summary>
			public object PanningInfo { get { return get_panningInfo(viewer); } }
			public double OriginalHorizontalOffset { get { return get_PanningInfo_OriginalHorizontalOffset(this.panningInfo); } }
			public double OriginalVerticalOffset { get { return get_PanningInfo_OriginalVerticalOffset(this.panningInfo); } }
			public double DeltaPerHorizontalOffset { get; set; }
			public double DeltaPerVerticalOffset { get; set; }
			/// <summary>
			/// Reads and writes the PanningMode of the record captured at construction.
			/// </summary>
			public PanningMode PanningMode {
				get { return get_PanningInfo_PanningMode(this.panningInfo); }
				set { set_PanningInfo_PanningMode(this.panningInfo, value); }
			}
			public bool IsVerticalScroll {
				get {
					PanningMode mode = PanningMode;
					return mode == PanningMode.Both || mode == PanningMode.VerticalOnly;
				}
			}
			public bool IsHorizontalScroll {
				get {
					PanningMode mode = PanningMode;
					return mode == PanningMode.Both || mode == PanningMode.HorizontalOnly;
				}
			}
			Func<object, T> GetPublicPropertyGetter<T>(string methodName) {
				return ReflectionHelper.CreateInstanceMethodHandler<Func<object, T>>(this.panningInfo, methodName, BindingFlags.Instance | BindingFlags.Public, this.panningInfo.GetType());
			}
			Action<object, T> SetPublicPropertySetter<T>(string methodName) {
				return ReflectionHelper.CreateInstanceMethodHandler<Action<object, T>>(this.panningInfo, methodName, BindingFlags.Instance | BindingFlags.Public, this.panningInfo.GetType());
			}
		}
		/// <summary>
		/// Base state that passes everything through: each event goes to the ScrollViewer's default
		/// handler, and Starting does nothing. Subclasses swap the viewer's state through
		/// SwitchState.
		/// </summary>
		class EmptyManipulationState {
			#region Ctor
			public EmptyManipulationState(SchedulerScrollViewer viewer) {
				Viewer = viewer;
			}
			#endregion
			#region Public API
			protected SchedulerScrollViewer Viewer { get; private set; }
			public virtual void OnManipulationStarting(ManipulationStartingEventArgs e) { }
			public virtual void OnManipulationDelta(ManipulationDeltaEventArgs e, Action<ManipulationDeltaEventArgs> defaultHandler) {
				defaultHandler(e);
			}
			public virtual void OnManipulationCompleted(ManipulationCompletedEventArgs e, Action<ManipulationCompletedEventArgs> defaultHandler) {
				defaultHandler(e);
			}
			public virtual void OnManipulationInertiaStarting(ManipulationInertiaStartingEventArgs e, Action<ManipulationInertiaStartingEventArgs> defaultHandler) {
				defaultHandler(e);
			}
			#endregion
			/// <summary>
			/// Replaces the viewer's current state, so later events of the same gesture go to
			/// newState.
			/// </summary>
			protected void SwitchState(EmptyManipulationState newState) {
				Viewer.manipulationState = newState;
			}
		}
		/// <summary>
		/// Panning state used at the start of every gesture. On the first delta it either hands
		/// over to ScaleManipulationState or locks panning to the dominant axis. It then replaces
		/// the base offsets with its own calculation, and on completion it snaps, animates and
		/// reports reaching an end.
		/// </summary>
		class ManipulationDefaultState : EmptyManipulationState {
			#region Fields
			PanningInfoController panningInfoController;
			#endregion
			#region Ctor
			public ManipulationDefaultState(SchedulerScrollViewer viewer)
				: base(viewer) {
			}
			#endregion
			double PanningRatio { get { return Viewer.PanningRatio; } }
			double HMaxOffset {
				get { return Viewer.ScrollInfo == null ? 0d : Math.Max(0, Viewer.ScrollInfo.ExtentWidth - Viewer.ScrollInfo.ViewportWidth); }
			}
			double VMaxOffset {
				get { return Viewer.ScrollInfo == null ? 0d : Math.Max(0, Viewer.ScrollInfo.ExtentHeight - Viewer.ScrollInfo.ViewportHeight); }
			}
			public override void OnManipulationStarting(ManipulationStartingEventArgs e) {
				// The controller is created after the base starting handler has run, so it
				// captures whatever panning record that handler left.
				panningInfoController = new PanningInfoController(Viewer);
			}
			public override void OnManipulationDelta(ManipulationDeltaEventArgs e, Action<ManipulationDeltaEventArgs> defaultHandler) {
				// Only the first delta of a gesture picks the mode; once IsStarted is set, later
				// deltas skip this block.
				if(panningInfoController != null && !panningInfoController.IsStarted) {
					panningInfoController.IsStarted = true;
					// A scale change with exactly two touch points counts as a pinch: the state
					// switches, and the pinch state handles this delta too.
					if(e.DeltaManipulation.Scale.LengthSquared > 0 && e.Manipulators.Count() == 2) {
						ScaleManipulationState state = new ScaleManipulationState(Viewer);
						SwitchState(state);
						state.OnManipulationDelta(e, defaultHandler);
						return;
					}
					// Otherwise the larger translation component picks the axis. Example: X = -12
					// and Y = 5 give HorizontalOnly; a tie gives VerticalOnly.
					panningInfoController.PanningMode = (Math.Abs(e.DeltaManipulation.Translation.X) > Math.Abs(e.DeltaManipulation.Translation.Y)) ? PanningMode.HorizontalOnly : PanningMode.VerticalOnly;
				}
				// The base handler runs first, and the offsets it sets are then replaced with ones
				// computed from the start of the pan.
				defaultHandler(e);
				if(panningInfoController == null || panningInfoController.PanningInfo == null)
					return;
				var mode = panningInfoController.PanningMode;
				if(mode == PanningMode.Both || mode == PanningMode.VerticalOnly) {
					// The new offset is the start offset minus the cumulative finger travel,
					// converted to offset units and scaled by PanningRatio. Example: start 10,
					// ratio 1, 60 pixels of travel and 30 pixels per unit give 8.
					Viewer.ScrollToVerticalOffset(panningInfoController.OriginalVerticalOffset - PanningRatio * e.CumulativeManipulation.Translation.Y / panningInfoController.DeltaPerVerticalOffset);
				}
				if(mode == PanningMode.Both || mode == PanningMode.HorizontalOnly) {
					Viewer.ScrollToHorizontalOffset(panningInfoController.OriginalHorizontalOffset - PanningRatio * e.CumulativeManipulation.Translation.X / panningInfoController.DeltaPerHorizontalOffset);
				}
			}
			/// <summary>
			/// With snapping, the end check uses floored offsets: with HScrollSnapping, 22.7 floors
			/// to 22 and counts as the end when HMaxOffset is 22.
			/// </summary>
			public override void OnManipulationCompleted(ManipulationCompletedEventArgs e, Action<ManipulationCompletedEventArgs> defaultHandler) {
				defaultHandler(e);
				PanningMode mode = panningInfoController.PanningMode;
				bool isEndPageReached = false;
				double horzOffset = Viewer.HScrollSnapping ? Math.Floor(Viewer.HorizontalOffset) : Viewer.HorizontalOffset;
				double vertOffset = Viewer.VScrollSnapping ? Math.Floor(Viewer.VerticalOffset) : Viewer.VerticalOffset;
				// Called before the snapping scrolls below, so those scrolls run inside the
				// presenter's animation window.
				StartAnimationForManipulationCompletedIfNeed();
				bool isHScroll = panningInfoController.IsHorizontalScroll;
				if(isHScroll && (horzOffset.AreClose(HMaxOffset) || horzOffset.AreClose(0)))
					isEndPageReached = true;
				bool isVScroll = panningInfoController.IsVerticalScroll;
				if(isVScroll && (vertOffset.AreClose(VMaxOffset) || vertOffset.AreClose(0)))
					isEndPageReached = true;
				if(isHScroll && Viewer.HScrollSnapping)
					Viewer.ScrollToHorizontalOffset(Math.Floor(Viewer.HorizontalOffset));
				if(isVScroll && Viewer.VScrollSnapping)
					Viewer.ScrollToVerticalOffset(Math.Floor(Viewer.VerticalOffset));
				// Cleared before the report is posted; the next gesture builds a new controller in
				// its starting handler.
				panningInfoController = null;
				if(isEndPageReached) {
					// The direction follows the finger. A positive X translation (a drag to the
					// right) reports Left and a negative one reports Right; vertically, a positive
					// Y reports Up. The horizontal check comes first when both axes were panned.
					Direction direction = Direction.Left;
					if(isHScroll)
						direction = e.TotalManipulation.Translation.X > 0 ? Direction.Left : Direction.Right;
					else if(isVScroll)
						direction = isVScroll && e.TotalManipulation.Translation.Y > 0 ? Direction.Up : Direction.Down;
					Viewer.Dispatcher.BeginInvoke(new Action<Direction>(x => Viewer.RaiseReportManipulationExtendBoundaryEvent(x)), DispatcherPriority.Render, direction);
				}
			}
			/// <summary>
			/// Brackets the snap by calling BeginAnimation now and posting EndAnimation to a
			/// Render-priority pass. This happens only when the content is a ScrollPanelPresenter
			/// and snapping is on for an axis that was panned.
			/// </summary>
			void StartAnimationForManipulationCompletedIfNeed() {
				var presenter = Viewer.Content as ScrollPanelPresenter;
				if(presenter != null) {
					if(Viewer.HScrollSnapping && panningInfoController.IsHorizontalScroll || (Viewer.VScrollSnapping && panningInfoController.IsVerticalScroll)) {
						presenter.BeginAnimation();
						Viewer.Dispatcher.BeginInvoke(new Action<ScrollPanelPresenter>(presenter => presenter.EndAnimation()), DispatcherPriority.Render, presenter);
					}
				}
			}
		}
		#endregion
		#region Button Commands
		/// <summary>
		/// Twelve read-only ICommand properties for edge, page and line scrolling in each
		/// direction, for binding from templates. Each command acts on the owner's ScrollInfo and
		/// can run only while the offset is short of that side's limit. The owner's ScrollChanged
		/// triggers UpdateCommands, so bound buttons enable and disable as the view moves.
		/// </summary>
		public class ScrollCommands : DependencyObject {
			static readonly DependencyPropertyKey LeftmostCommandPropertyKey, PageLeftCommandPropertyKey, LeftCommandPropertyKey,
				RightCommandPropertyKey, PageRightCommandPropertyKey, RightmostCommandPropertyKey,
				UpmostCommandPropertyKey, PageUpCommandPropertyKey, UpCommandPropertyKey,
				DownCommandPropertyKey, PageDownCommandPropertyKey, DownmostCommandPropertyKey;
			public static readonly DependencyProperty LeftmostCommandProperty, PageLeftCommandProperty, LeftCommandProperty,
				RightCommandProperty, PageRightCommandProperty, RightmostCommandProperty,
				UpmostCommandProperty, PageUpCommandProperty, UpCommandProperty,
				DownCommandProperty, PageDownCommandProperty, DownmostCommandProperty;
			static ScrollCommands() {
				DependencyPropertyRegistrator<ScrollCommands>.New()
					.RegisterReadOnly(x => x.LeftmostCommand, out LeftmostCommandPropertyKey, out LeftmostCommandProperty, null)
					.RegisterReadOnly(x => x.PageLeftCommand, out PageLeftCommandPropertyKey, out PageLeftCommandProperty, null)
					.RegisterReadOnly(x => x.LeftCommand, out LeftCommandPropertyKey, out LeftCommandProperty, null)
					.RegisterReadOnly(x => x.RightCommand, out RightCommandPropertyKey, out RightCommandProperty, null)
					.RegisterReadOnly(x => x.PageRightCommand, out PageRightCommandPropertyKey, out PageRightCommandProperty, null)
					.RegisterReadOnly(x => x.RightmostCommand, out RightmostCommandPropertyKey, out RightmostCommandProperty, null)
					.RegisterReadOnly(x => x.UpmostCommand, out UpmostCommandPropertyKey, out UpmostCommandProperty, null)
					.RegisterReadOnly(x => x.PageUpCommand, out PageUpCommandPropertyKey, out PageUpCommandProperty, null)
					.RegisterReadOnly(x => x.UpCommand, out UpCommandPropertyKey, out UpCommandProperty, null)
					.RegisterReadOnly(x => x.DownCommand, out DownCommandPropertyKey, out DownCommandProperty, null)
					.RegisterReadOnly(x => x.PageDownCommand, out PageDownCommandPropertyKey, out PageDownCommandProperty, null)
					.RegisterReadOnly(x => x.DownmostCommand, out DownmostCommandPropertyKey, out DownmostCommandProperty, null)
				;
			}
			readonly SchedulerScrollViewer owner;
			public ICommand LeftmostCommand {
				get { return (ICommand)GetValue(LeftmostCommandProperty); }
				private set { this.SetValue(LeftmostCommandPropertyKey, value); }
			}
			public ICommand PageLeftCommand {
				get { return (ICommand)GetValue(PageLeftCommandProperty); }
				private set { this.SetValue(PageLeftCommandPropertyKey, value); }
			}
			public ICommand LeftCommand {
				get { return (ICommand)GetValue(LeftCommandProperty); }
				private set { this.SetValue(LeftCommandPropertyKey, value); }
			}
			public ICommand RightCommand {
				get { return (ICommand)GetValue(RightCommandProperty); }
				private set { this.SetValue(RightCommandPropertyKey, value); }
			}
			public ICommand PageRightCommand {
				get { return (ICommand)GetValue(PageRightCommandProperty); }
				private set { this.SetValue(PageRightCommandPropertyKey, value); }
			}
			public ICommand RightmostCommand {
				get { return (ICommand)GetValue(RightmostCommandProperty); }
				private set { this.SetValue(RightmostCommandPropertyKey, value); }
			}
			public ICommand UpmostCommand {
				get { return (ICommand)GetValue(UpmostCommandProperty); }
				private set { this.SetValue(UpmostCommandPropertyKey, value); }
			}
			public ICommand PageUpCommand {
				get { return (ICommand)GetValue(PageUpCommandProperty); }
				private set { this.SetValue(PageUpCommandPropertyKey, value); }
			}
			public ICommand UpCommand {
				get { return (ICommand)GetValue(UpCommandProperty); }
				private set { this.SetValue(UpCommandPropertyKey, value); }
			}
			public ICommand DownCommand {
				get { return (ICommand)GetValue(DownCommandProperty); }
				private set { this.SetValue(DownCommandPropertyKey, value); }
			}
			public ICommand PageDownCommand {
				get { return (ICommand)GetValue(PageDownCommandProperty); }
				private set { this.SetValue(PageDownCommandPropertyKey, value); }
			}
			public ICommand DownmostCommand {
				get { return (ICommand)GetValue(DownmostCommandProperty); }
				private set { this.SetValue(DownmostCommandPropertyKey, value); }
			}
			public ScrollCommands(SchedulerScrollViewer owner) {
				this.owner = owner;
				InitCommands();
				this.owner.ScrollChanged += OnScrollChanged;
			}
			IScrollInfo ScrollInfo { get { return owner.ScrollInfo; } }
			double HMinOffset {
				get { return 0d; }
			}
			/// <summary>
			/// Example: extent 1000 and viewport 400 give 600; at offset 600 CanScrollToRight turns
			/// false and all three right-hand commands disable.
			/// </summary>
			double HMaxOffset {
				get { return Math.Max(0, ScrollInfo.ExtentWidth - ScrollInfo.ViewportWidth); }
			}
			double VMinOffset {
				get { return 0d; }
			}
			double VMaxOffset {
				get { return Math.Max(0, ScrollInfo.ExtentHeight - ScrollInfo.ViewportHeight); }
			}
			/// <summary>
			/// All four checks return false while the owner has no ScrollInfo.
			/// </summary>
			bool CanScrollToLeft {
				get { return ScrollInfo == null ? false : (ScrollInfo.HorizontalOffset > HMinOffset); }
			}
			bool CanScrollToRight {
				get { return ScrollInfo == null ? false : (ScrollInfo.HorizontalOffset < HMaxOffset); }
			}
			bool CanScrollToUp {
				get { return ScrollInfo == null ? false : (ScrollInfo.VerticalOffset > VMinOffset); }
			}
			bool CanScrollToDown {
				get { return ScrollInfo == null ? false : (ScrollInfo.VerticalOffset < VMaxOffset); }
			}
			/// <summary>
			/// The edge commands jump straight to the minimum or maximum offset, while the page and
			/// line commands use the IScrollInfo step methods. All commands of one direction share
			/// one CanExecute check.
			/// </summary>
			void InitCommands() {
				LeftmostCommand = new DelegateCommand(() => ScrollInfo.SetHorizontalOffset(HMinOffset), () => CanScrollToLeft, false);
				PageLeftCommand = new DelegateCommand(() => ScrollInfo.PageLeft(), () => CanScrollToLeft, false);
				LeftCommand = new DelegateCommand(() => ScrollInfo.LineLeft(), () => CanScrollToLeft, false);
				RightCommand = new DelegateCommand(() => ScrollInfo.LineRight(), () => CanScrollToRight, false);
				PageRightCommand = new DelegateCommand(() => ScrollInfo.PageRight(), () => CanScrollToRight, false);
				RightmostCommand = new DelegateCommand(() => ScrollInfo.SetHorizontalOffset(HMaxOffset), () => CanScrollToRight, false);
				UpmostCommand = new DelegateCommand(() => ScrollInfo.SetVerticalOffset(VMinOffset), () => CanScrollToUp, false);
				PageUpCommand = new DelegateCommand(() => ScrollInfo.PageUp(), () => CanScrollToUp, false);
				UpCommand = new DelegateCommand(() => ScrollInfo.LineUp(), () => CanScrollToUp, false);
				DownCommand = new DelegateCommand(() => ScrollInfo.LineDown(), () => CanScrollToDown, false);
				PageDownCommand = new DelegateCommand(() => ScrollInfo.PageDown(), () => CanScrollToDown, false);
				DownmostCommand = new DelegateCommand(() => ScrollInfo.SetVerticalOffset(VMaxOffset), () => CanScrollToDown, false);
			}
			/// <summary>
			/// Raises CanExecuteChanged on all twelve commands. The casts hold because InitCommands
			/// is the only place that sets them, and it always uses DelegateCommand.
			/// </summary>
			public void UpdateCommands() {
				((DelegateCommand)LeftmostCommand).RaiseCanExecuteChanged();
				((DelegateCommand)PageLeftCommand).RaiseCanExecuteChanged();
				((DelegateCommand)LeftCommand).RaiseCanExecuteChanged();
				((DelegateCommand)RightCommand).RaiseCanExecuteChanged();
				((DelegateCommand)PageRightCommand).RaiseCanExecuteChanged();
				((DelegateCommand)RightmostCommand).RaiseCanExecuteChanged();
				((DelegateCommand)UpmostCommand).RaiseCanExecuteChanged();
				((DelegateCommand)PageUpCommand).RaiseCanExecuteChanged();
				((DelegateCommand)UpCommand).RaiseCanExecuteChanged();
				((DelegateCommand)DownCommand).RaiseCanExecuteChanged();
				((DelegateCommand)PageDownCommand).RaiseCanExecuteChanged();
				((DelegateCommand)DownmostCommand).RaiseCanExecuteChanged();
			}
			void OnScrollChanged(object sender, ScrollChangedEventArgs e) {
				this.UpdateCommands();
			}
		}
		#endregion
		void OnVerticalScrollBarStartScrollThumbTrack(object sender, EventArgs e) {
			RaiseStartVerticalScrollThumbTrack();
		}
		void OnVerticalScrollBarEndScrollThumbTrack(object sender, EventArgs e) {
			RaiseEndVerticalScrollThumbTrack();
		}
		void OnHorizontalScrollBarStartScrollThumbTrack(object sender, EventArgs e) {
			RaiseStartHorizontalScrollThumbTrack();
		}
		void OnHorizontalScrollBarEndScrollThumbTrack(object sender, EventArgs e) {
			RaiseEndHorizontalScrollThumbTrack();
		}
		/// <summary>
		/// Adds the child both to the local list read by LogicalChildren and to the framework
		/// logical tree; null is ignored.
		/// </summary>
		void AddLocalLogicalChild(DependencyObject child) {
			if(child == null) return;
			logicalChildren.Add(child);
			this.AddLogicalChild(child);
		}
		/// <summary>
		/// Removes the child from the logical tree first and then from the local list; null is
		/// ignored.
		/// </summary>
		void RemoveLocalLogicalChild(DependencyObject child) {
			if(child == null) return;
			this.RemoveLogicalChild(child);
			logicalChildren.Remove(child);
		}
		/// <summary>
		/// The old value leaves the logical tree before the new one joins; the as cast skips values
		/// that are not DependencyObject instances.
		/// </summary>
		void OnVerticalScrollBarControlBoxChanged(object oldValue, object newValue) {
			RemoveLocalLogicalChild(oldValue as DependencyObject);
			AddLocalLogicalChild(newValue as DependencyObject);
		}
		void OnHorizontalScrollBarControlBoxChanged(object oldValue, object newValue) {
			RemoveLocalLogicalChild(oldValue as DependencyObject);
			AddLocalLogicalChild(newValue as DependencyObject);
		}
		/// <summary>
		/// Only the vertical bar is watched for value changes and presses; the horizontal bar is
		/// watched only for thumb tracking and release. Both bar areas feed size and visibility
		/// changes into UpdateScrollBarActualWidth.
		/// </summary>
		void SubscribeElements() {
			if(VerticalScrollBar != null) {
				VerticalScrollBar.StartScrollThumbTrack += OnVerticalScrollBarStartScrollThumbTrack;
				VerticalScrollBar.EndScrollThumbTrack += OnVerticalScrollBarEndScrollThumbTrack;
				VerticalScrollBar.ValueChanged += OnVerticalScrollBarValueChanged;
				VerticalScrollBar.PreviewMouseLeftButtonDown += OnVerticalScrollBarPreviewMouseDown;
				VerticalScrollBar.PreviewMouseLeftButtonUp += OnVerticalScrollBarPreviewMouseUp;
			}
			if(HorizontalScrollBar != null) {
				HorizontalScrollBar.StartScrollThumbTrack += OnHorizontalScrollBarStartScrollThumbTrack;
				HorizontalScrollBar.EndScrollThumbTrack += OnHorizontalScrollBarEndScrollThumbTrack;
				HorizontalScrollBar.PreviewMouseLeftButtonUp += OnHorizontalScrollBarPreviewMouseUp;
			}
			if(VerticalScrollBarArea != null) {
				VerticalScrollBarArea.SizeChanged += OnScrollBarSizeChanged;
				VerticalScrollBarArea.IsVisibleChanged += OnScrollBarIsVisibleChanged;
			}
			if(HorizontalScrollBarArea != null) {
				HorizontalScrollBarArea.SizeChanged += OnScrollBarSizeChanged;
				HorizontalScrollBarArea.IsVisibleChanged += OnScrollBarIsVisibleChanged;
			}
		}
		/// <summary>
		/// Exact mirror of SubscribeElements, run against the parts of the previous template.
		/// </summary>
		void UnsubscribeElements() {
			if(VerticalScrollBar != null) {
				VerticalScrollBar.StartScrollThumbTrack -= OnVerticalScrollBarStartScrollThumbTrack;
				VerticalScrollBar.EndScrollThumbTrack -= OnVerticalScrollBarEndScrollThumbTrack;
				VerticalScrollBar.ValueChanged -= OnVerticalScrollBarValueChanged;
				VerticalScrollBar.PreviewMouseLeftButtonDown -= OnVerticalScrollBarPreviewMouseDown;
				VerticalScrollBar.PreviewMouseLeftButtonUp -= OnVerticalScrollBarPreviewMouseUp;
			}
			if(HorizontalScrollBar != null) {
				HorizontalScrollBar.StartScrollThumbTrack -= OnHorizontalScrollBarStartScrollThumbTrack;
				HorizontalScrollBar.EndScrollThumbTrack -= OnHorizontalScrollBarEndScrollThumbTrack;
				HorizontalScrollBar.PreviewMouseLeftButtonUp -= OnHorizontalScrollBarPreviewMouseUp;
			}
			if(VerticalScrollBarArea != null) {
				VerticalScrollBarArea.SizeChanged -= OnScrollBarSizeChanged;
				VerticalScrollBarArea.IsVisibleChanged -= OnScrollBarIsVisibleChanged;
			}
			if(HorizontalScrollBarArea != null) {
				HorizontalScrollBarArea.SizeChanged -= OnScrollBarSizeChanged;
				HorizontalScrollBarArea.IsVisibleChanged -= OnScrollBarIsVisibleChanged;
			}
		}
		/// <summary>
		/// In month view with the scroll tip on, passes the new bar value to the month visual
		/// data's UpdateScrollIntervals; any other data context is ignored.
		/// </summary>
		void OnVerticalScrollBarValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
			MonthView monthView = DataContext as MonthView;
			if(monthView == null)
				return;
			if(ShowScrollTip) {
				((MonthViewVisualDataBase)monthView.VisualData).UpdateScrollIntervals(e.NewValue);
			}
		}
		void OnVerticalScrollBarPreviewMouseDown(object sender, MouseButtonEventArgs e) {
			OnVerticalScrollBarPreviewMouseDown();
		}
		void OnVerticalScrollBarPreviewMouseUp(object sender, MouseButtonEventArgs e) {
			OnVerticalScrollBarPreviewMouseUp();
		}
		/// <summary>
		/// Fires once per press: the timer is stopped before the tip shows, and the next press
		/// starts it again.
		/// </summary>
		void OnScrollDelayTimerTick(object sender, EventArgs e) {
			this.ScrollDelayTimer.Stop();
			DisplayScrollTip();
		}
		/// <summary>
		/// Requires the vertical bar's ToolTip to be a ToolTip instance; tooltips on the bar are
		/// enabled only while it is pressed.
		/// </summary>
		void DisplayScrollTip() {
			ToolTipService.SetIsEnabled(VerticalScrollBar, true);
			ToolTip scrollTip = (ToolTip)VerticalScrollBar.ToolTip;
			scrollTip.PlacementTarget = this.VerticalScrollBar;
			scrollTip.Placement = PlacementMode.Left;
			scrollTip.IsOpen = true;
		}
		void HideScrollTip() {
			((ToolTip)VerticalScrollBar.ToolTip).IsOpen = false;
			ToolTipService.SetIsEnabled(VerticalScrollBar, false);
		}
		/// <summary>
		/// The delay matches the viewer's ToolTipService initial show delay, so a press away from
		/// the thumb shows the tip after the usual tooltip wait. Turning the property off detaches
		/// the handler and drops the timer.
		/// </summary>
		void OnShowScrollTipChanged(bool oldValue, bool newValue) {
			if(newValue) {
				this.ScrollDelayTimer = new DispatcherTimer();
				this.ScrollDelayTimer.Interval = TimeSpan.FromMilliseconds(ToolTipService.GetInitialShowDelay(this));
				this.ScrollDelayTimer.Tick += OnScrollDelayTimerTick;
			} else {
				if(this.ScrollDelayTimer != null) {
					this.ScrollDelayTimer.Tick -= OnScrollDelayTimerTick;
					this.ScrollDelayTimer = null;
				}
			}
		}
		/// <summary>
		/// On a horizontal release the offset is snapped to a whole number first, then the ends are
		/// checked.
		/// </summary>
		void OnHorizontalScrollBarPreviewMouseUp(object sender, MouseButtonEventArgs e) {
			OnHorizontalScrollBarPreviewScrollSnapping();
			OnHorizontalScrollBarPreviewExtendBoundary();
		}
		/// <summary>
		/// Rounds rather than floors. Example: offset 2.6 animates to 3, while 2.0 is already whole
		/// and nothing happens.
		/// </summary>
		void OnHorizontalScrollBarPreviewScrollSnapping() {
			var presenter = Content as ScrollPanelPresenter;
			if(presenter != null && HScrollSnapping) {
				double roundValue = Math.Round(HorizontalOffset);
				if(!HorizontalOffset.AreClose(roundValue)) {
					presenter.BeginAnimation();
					this.ScrollToHorizontalOffset(roundValue);
					// EndAnimation is posted at Render priority, so it runs on a later dispatcher
					// pass than the scroll request.
					Dispatcher.BeginInvoke((Action<ScrollPanelPresenter>)((ScrollPanelPresenter presenter) => { presenter.EndAnimation(); }), DispatcherPriority.Render, presenter);
				}
			}
		}
		/// <summary>
		/// Reports Left at offset 0 and Right at HMaxOffset. When there is nothing to scroll, both
		/// hold and Left is chosen.
		/// </summary>
		void OnHorizontalScrollBarPreviewExtendBoundary() {
			if(HorizontalOffset.AreClose(HMaxOffset) || HorizontalOffset.AreClose(0))
				Dispatcher.BeginInvoke(new Action<Direction>(x => RaiseReportExtendBoundaryEvent(x)), DispatcherPriority.Render, HorizontalOffset.AreClose(0) ? Direction.Left : Direction.Right);
		}
		/// <summary>
		/// A press over the thumb shows the tip at once; a press elsewhere on the bar starts the
		/// delay timer.
		/// </summary>
		void OnVerticalScrollBarPreviewMouseDown() {
			if(IsDeferredVerticalScrollingEnabled) {
				// Saved so the release can tell whether deferred scrolling was already on and must
				// stay on.
				oldIsDeferredScrollingEnabled = IsDeferredScrollingEnabled;
				IsDeferredScrollingEnabled = true;
			}
			if(ShowScrollTip) {
				if(VerticalScrollBar.Track != null && VerticalScrollBar.Track.Thumb != null && VerticalScrollBar.Track.Thumb.IsMouseOver) {
					DisplayScrollTip();
					return;
				}
				this.ScrollDelayTimer.Start();
			}
		}
		void OnVerticalScrollBarPreviewMouseUp() {
			// Posted at Render priority, so the bar's final value after the release is in place
			// before it is read.
			this.Dispatcher.BeginInvoke(new Action(() => {
				if(IsDeferredVerticalScrollingEnabled && !oldIsDeferredScrollingEnabled)
					IsDeferredScrollingEnabled = false;
				double scrollBarValue = VerticalScrollBar.Value;
				// Example with snapping: value 22.6 rounds to 23, and with a VMaxOffset of 23 this
				// reports Down.
				if(VScrollSnapping)
					scrollBarValue = Math.Round(scrollBarValue);
				if(scrollBarValue.AreClose(VMaxOffset) || scrollBarValue.AreClose(0))
					Dispatcher.BeginInvoke(new Action<Direction>(x => RaiseReportExtendBoundaryEvent(x)), DispatcherPriority.Render, scrollBarValue.AreClose(0) ? Direction.Up : Direction.Down);
			}), DispatcherPriority.Render);
			// The tip is stopped and hidden immediately, while the deferred work above runs later.
			if(ShowScrollTip) {
				this.ScrollDelayTimer.Stop();
				HideScrollTip();
			}
		}
		void OnRequestBringIntoViewChanged(object sender, RequestBringIntoViewEventArgs e) {
			e.Handled = true;
		}
		/// <summary>
		/// Coercion serves as a scroll trigger: any number scrolls to that offset, and the
		/// effective value returns to NaN, so the property never holds an offset. NaN itself does
		/// nothing.
		/// </summary>
		double CoerceSetVerticalOffset(double newValue) {
			if(double.IsNaN(newValue))
				return double.NaN;
			ScrollToVerticalOffset(newValue);
			return double.NaN;
		}
		double CoerceSetHorizontalOffset(double newValue) {
			if(double.IsNaN(newValue))
				return double.NaN;
			ScrollToHorizontalOffset(newValue);
			return double.NaN;
		}
		void OnScrollBarIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
			UpdateScrollBarActualWidth();
		}
		void OnScrollBarSizeChanged(object sender, SizeChangedEventArgs e) {
			UpdateScrollBarActualWidth();
		}
		/// <summary>
		/// In TouchOverlap mode both sizes are forced to zero whatever the areas measure. Otherwise
		/// each size is the area's actual size when it is visible, and zero when it is hidden or
		/// absent. Example: a visible 17-pixel vertical area gives 17; collapsing it gives 0.
		/// </summary>
		void UpdateScrollBarActualWidth() {
			if(ScrollBarExtensions.GetScrollBarMode(this) == ScrollBarMode.TouchOverlap) {
				this.VerticalScrollBarActualWidth = 0;
				this.HorizontalScrollBarActualHeight = 0;
				return;
			}
			var vBarWidth = (VerticalScrollBarArea != null && VerticalScrollBarArea.IsVisible) ? VerticalScrollBarArea.ActualWidth : 0d;
			var hBarHeight = (HorizontalScrollBarArea != null && HorizontalScrollBarArea.IsVisible) ? HorizontalScrollBarArea.ActualHeight : 0d;
			// Each value is written only when it really changes, which avoids needless
			// property-change notifications.
			if(!VerticalScrollBarActualWidth.AreClose(vBarWidth))
				this.VerticalScrollBarActualWidth = vBarWidth;
			if(!HorizontalScrollBarActualHeight.AreClose(hBarHeight))
				this.HorizontalScrollBarActualHeight = hBarHeight;
		}
		void RaiseReportManipulationExtendBoundaryEvent(Direction direction) {
			if(ReportManipulationExtendBoundary != null)
				ReportManipulationExtendBoundary(this, new ReportExtendBoundaryEventArgs(direction));
		}
		void RaiseReportExtendBoundaryEvent(Direction direction) {
			if(ReportExtendBoundary != null)
				ReportExtendBoundary(this, new ReportExtendBoundaryEventArgs(direction));
		}
		void RaiseZoomGesture(double scale) {
			if(ZoomGesture != null)
				ZoomGesture(this, new ZoomGestureEventArgs(scale));
		}
	}
}
