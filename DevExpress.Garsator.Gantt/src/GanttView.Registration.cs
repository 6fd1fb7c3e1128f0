/*
 * Registers the GanttView type's dependency properties, read-only property keys, an attached
 * property and bubbling routed events, once per process, the first time the type is used. It also
 * sets the shared defaults those registrations start from. Most change callbacks forward to an
 * instance method, so many properties lead into a few handlers: field mappings go to
 * OnMappingChanged, link and resource sources go to LinkSelectorSourceChanged, and rule and strip
 * line sources and templates go to paired handlers of their own. Order inside the static
 * constructor matters, because the fluent chain reads defaults that are assigned earlier.
 * Read-only properties keep their keys in static fields, because values can be set only through
 * those keys.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Core.Serialization;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.DataPager.Native;
using DevExpress.Garsator.Gantt;
using DevExpress.Garsator.Gantt.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Utils;
namespace DevExpress.Garsator.Gantt {
	public partial class GanttView : TreeListView {
		/// <summary>
		/// Runs once before the first use of the type. An exception thrown here makes every later
		/// use of GanttView fail for the rest of the process. WPF throws on a second registration
		/// of the same name for the same owner type, so each name below must stay unique.
		/// </summary>
		static GanttView() {
			// Defaults to null. The callback passes both the replaced and the new mappings object,
			// unlike the field mappings further down, so the handler sees both instances. WPF runs
			// the callback only when the value changes, so assigning the same instance again does
			// nothing.
			ResourceLinkMappingsProperty = DependencyProperty.Register("ResourceLinkMappings", typeof(GanttResourceLinkMappings), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnResourceLinkMappingsChanged((GanttResourceLinkMappings)e.OldValue, (GanttResourceLinkMappings)e.NewValue)));
			// Follows the same old-and-new pattern as ResourceLinkMappings, with a null default.
			ResourceMappingsProperty = DependencyProperty.Register("ResourceMappings", typeof(GanttResourceMappings), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnResourceMappingsChanged((GanttResourceMappings)e.OldValue, (GanttResourceMappings)e.NewValue)));
			// Every routed event registered in this constructor uses the Bubble strategy. A
			// handler attached on an ancestor of the view also receives the event, unless an
			// earlier handler marks it handled. Each event uses the generic EventHandler with its
			// own argument type.
			RequestTimescaleRulersEvent = EventManager.RegisterRoutedEvent("RequestTimescaleRulers", RoutingStrategy.Bubble, typeof(EventHandler<RequestTimescaleRulersEventArgs>), typeof(GanttView));
			AddingNewPredecessorLinkEvent = EventManager.RegisterRoutedEvent("AddingNewPredecessorLink", RoutingStrategy.Bubble, typeof(EventHandler<AddingNewPredecessorLinkEventArgs>), typeof(GanttView));
			AddingNewResourceLinkEvent = EventManager.RegisterRoutedEvent("AddingNewResourceLink", RoutingStrategy.Bubble, typeof(EventHandler<AddingNewResourceLinkEventArgs>), typeof(GanttView));
			// A handler for TasksScheduled has to take TasksScheduledEventArgs. The argument types
			// differ from event to event, so one typed handler cannot serve two of these events.
			TasksScheduledEvent = EventManager.RegisterRoutedEvent("TasksScheduled", RoutingStrategy.Bubble, typeof(EventHandler<TasksScheduledEventArgs>), typeof(GanttView));
			// The two CalculateSummaryTask events are registered side by side but separately.
			// Progress and bounds each have their own argument type.
			CalculateSummaryTaskProgressEvent = EventManager.RegisterRoutedEvent("CalculateSummaryTaskProgress", RoutingStrategy.Bubble, typeof(EventHandler<CalculateSummaryTaskProgressEventArgs>), typeof(GanttView));
			CalculateSummaryTaskBoundsEvent = EventManager.RegisterRoutedEvent("CalculateSummaryTaskBounds", RoutingStrategy.Bubble, typeof(EventHandler<CalculateSummaryTaskBoundsEventArgs>), typeof(GanttView));
			// The four Query events are registered in the same way as the notification events.
			// Whatever a handler can report or change is defined by each event's argument type,
			// not by the registration.
			QueryKeepTasksLinkedEvent = EventManager.RegisterRoutedEvent("QueryKeepTasksLinked", RoutingStrategy.Bubble, typeof(EventHandler<QueryKeepTasksLinkedEventArgs>), typeof(GanttView));
			QueryAllowScheduleTaskEvent = EventManager.RegisterRoutedEvent("QueryAllowScheduleTask", RoutingStrategy.Bubble, typeof(EventHandler<QueryAllowScheduleTaskEventArgs>), typeof(GanttView));
			QueryAllowPredecessorLinkEditEvent = EventManager.RegisterRoutedEvent("QueryAllowPredecessorLinkEdit", RoutingStrategy.Bubble, typeof(EventHandler<QueryAllowPredecessorLinkEditEventArgs>), typeof(GanttView));
			QueryAllowPredecessorEditEvent = EventManager.RegisterRoutedEvent("QueryAllowPredecessorEdit", RoutingStrategy.Bubble, typeof(EventHandler<QueryAllowPredecessorEditEventArgs>), typeof(GanttView));
			// Task move, finish date move, progress move and new task draw each register a family
			// of four events with distinct argument types: Begin, the -ing step, the -ed step and
			// Canceled. A subscriber needs both the -ed and the Canceled event to see every way a
			// sequence ends.
			BeginTaskMoveEvent = EventManager.RegisterRoutedEvent("BeginTaskMove", RoutingStrategy.Bubble, typeof(EventHandler<BeginTaskMoveEventArgs>), typeof(GanttView));
			TaskMovingEvent = EventManager.RegisterRoutedEvent("TaskMoving", RoutingStrategy.Bubble, typeof(EventHandler<TaskMovingEventArgs>), typeof(GanttView));
			TaskMovedEvent = EventManager.RegisterRoutedEvent("TaskMoved", RoutingStrategy.Bubble, typeof(EventHandler<TaskMovedEventArgs>), typeof(GanttView));
			TaskMoveCanceledEvent = EventManager.RegisterRoutedEvent("TaskMoveCanceled", RoutingStrategy.Bubble, typeof(EventHandler<TaskMoveCanceledEventArgs>), typeof(GanttView));
			BeginTaskFinishDateMoveEvent = EventManager.RegisterRoutedEvent("BeginTaskFinishDateMove", RoutingStrategy.Bubble, typeof(EventHandler<BeginTaskFinishDateMoveEventArgs>), typeof(GanttView));
			TaskFinishDateMovingEvent = EventManager.RegisterRoutedEvent("TaskFinishDateMoving", RoutingStrategy.Bubble, typeof(EventHandler<TaskFinishDateMovingEventArgs>), typeof(GanttView));
			TaskFinishDateMovedEvent = EventManager.RegisterRoutedEvent("TaskFinishDateMoved", RoutingStrategy.Bubble, typeof(EventHandler<TaskFinishDateMovedEventArgs>), typeof(GanttView));
			TaskFinishDateMoveCanceledEvent = EventManager.RegisterRoutedEvent("TaskFinishDateMoveCanceled", RoutingStrategy.Bubble, typeof(EventHandler<TaskFinishDateMoveCanceledEventArgs>), typeof(GanttView));
			// This is the progress family, the third of the four-step families.
			BeginProgressMoveEvent = EventManager.RegisterRoutedEvent("BeginProgressMove", RoutingStrategy.Bubble, typeof(EventHandler<BeginProgressMoveEventArgs>), typeof(GanttView));
			ProgressMovingEvent = EventManager.RegisterRoutedEvent("ProgressMoving", RoutingStrategy.Bubble, typeof(EventHandler<ProgressMovingEventArgs>), typeof(GanttView));
			ProgressMovedEvent = EventManager.RegisterRoutedEvent("ProgressMoved", RoutingStrategy.Bubble, typeof(EventHandler<ProgressMovedEventArgs>), typeof(GanttView));
			ProgressMoveCanceledEvent = EventManager.RegisterRoutedEvent("ProgressMoveCanceled", RoutingStrategy.Bubble, typeof(EventHandler<ProgressMoveCanceledEventArgs>), typeof(GanttView));
			// This is the new task draw family, the last of the four-step families.
			BeginNewTaskDrawEvent = EventManager.RegisterRoutedEvent("BeginNewTaskDraw", RoutingStrategy.Bubble, typeof(EventHandler<BeginNewTaskDrawEventArgs>), typeof(GanttView));
			NewTaskDrawingEvent = EventManager.RegisterRoutedEvent("NewTaskDrawing", RoutingStrategy.Bubble, typeof(EventHandler<NewTaskDrawingEventArgs>), typeof(GanttView));
			NewTaskDrawnEvent = EventManager.RegisterRoutedEvent("NewTaskDrawn", RoutingStrategy.Bubble, typeof(EventHandler<NewTaskDrawnEventArgs>), typeof(GanttView));
			NewTaskDrawCanceledEvent = EventManager.RegisterRoutedEvent("NewTaskDrawCanceled", RoutingStrategy.Bubble, typeof(EventHandler<NewTaskDrawCanceledEventArgs>), typeof(GanttView));
			// Predecessor link editing registers only three steps: Begin, Edited and EditCanceled.
			// Unlike the four families above, it has no in-progress event.
			BeginPredecessorLinkEditEvent = EventManager.RegisterRoutedEvent("BeginPredecessorLinkEdit", RoutingStrategy.Bubble, typeof(EventHandler<BeginPredecessorLinkEditEventArgs>), typeof(GanttView));
			PredecessorLinkEditedEvent = EventManager.RegisterRoutedEvent("PredecessorLinkEdited", RoutingStrategy.Bubble, typeof(EventHandler<PredecessorLinkEditedEventArgs>), typeof(GanttView));
			PredecessorLinkEditCanceledEvent = EventManager.RegisterRoutedEvent("PredecessorLinkEditCanceled", RoutingStrategy.Bubble, typeof(EventHandler<PredecessorLinkEditCanceledEventArgs>), typeof(GanttView));
			// Uses the same old-and-new callback pattern as the resource mappings at the top, with
			// a null default.
			PredecessorLinkMappingsProperty = DependencyProperty.Register("PredecessorLinkMappings", typeof(GanttPredecessorLinkMappings), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnPredecessorLinkMappingsChanged((GanttPredecessorLinkMappings)e.OldValue, (GanttPredecessorLinkMappings)e.NewValue)));
			// This must be assigned before the registration chain below. The chain reads it both
			// as TreeListWidth's default and as that property's coerce fallback; an unassigned
			// static field would still hold the struct's default value. A star width is
			// proportional, not absolute, so this default never passes the IsAbsolute check and
			// always coerces to itself.
			DefaultTreeListLength = new GridLength(0.5, GridUnitType.Star);
			// This is the initial Zoom for every view. A change to Zoom only raises the timescales
			// automation event; the Zoom registration does not coerce the value against ZoomRange.
			DefaultZoom = TimeSpan.FromMinutes(30);
			// The default ZoomRange runs from 15 seconds to 15 hours. It passes the ZoomRange
			// coercion unchanged, because both bounds are above zero minutes: 15 seconds is 0.25
			// minutes.
			DefaultZoomRange = new DevExpress.Mvvm.TimeSpanRange(TimeSpan.FromSeconds(15), TimeSpan.FromHours(15));
			// This is registered with no metadata, so its value starts as null and a change runs
			// no callback. The stored type pairs the view with WorkdayRule, the element type of
			// the WorkdayRules collection registered below.
			WorkdayRulesAttachedBehaviorProperty = DependencyProperty.Register("WorkdayRulesAttachedBehavior", typeof(ItemsAttachedBehaviorCore<GanttView, WorkdayRule>), typeof(GanttView));
			// This is the working time counterpart, with no metadata, so no default and no
			// callback.
			WorkingTimeRulesAttachedBehaviorProperty = DependencyProperty.Register("WorkingTimeRulesAttachedBehavior", typeof(ItemsAttachedBehaviorCore<GanttView, WorkingTimeRule>), typeof(GanttView));
			// This is the strip line counterpart, typed for StripLineBase and also registered
			// without metadata.
			StripLinesAttachedBehaviorProperty = DependencyProperty.Register("StripLinesAttachedBehavior", typeof(ItemsAttachedBehaviorCore<GanttView, StripLineBase>), typeof(GanttView));
			// The key is kept so the collection can be assigned. The public property taken from it
			// on the next line is what bindings and GetValue read. The metadata passes
			// RulesCollectionChanged, closed over WorkdayRule, as the change callback and gives no
			// default value.
			WorkdayRulesPropertyKey = DependencyProperty.RegisterReadOnly("WorkdayRules", typeof(WorkdayRuleCollection), typeof(GanttView), new PropertyMetadata(RulesCollectionChanged<WorkdayRule>));
			// This is taken from the key instead of being registered again; a second registration
			// of the same name would throw.
			WorkdayRulesProperty = WorkdayRulesPropertyKey.DependencyProperty;
			// This is the same key-and-property split as WorkdayRules. It reuses the generic
			// callback closed over WorkingTimeRule, so both rule kinds share one change path that
			// differs only by element type.
			WorkingTimeRulesPropertyKey = DependencyProperty.RegisterReadOnly("WorkingTimeRules", typeof(WorkingTimeRuleCollection), typeof(GanttView), new PropertyMetadata(RulesCollectionChanged<WorkingTimeRule>));
			WorkingTimeRulesProperty = WorkingTimeRulesPropertyKey.DependencyProperty;
			// Strip lines use their own non-generic change callback instead of
			// RulesCollectionChanged.
			StripLinesPropertyKey = DependencyProperty.RegisterReadOnly("StripLines", typeof(StripLineCollection), typeof(GanttView), new PropertyMetadata(OnStripLinesCollectionChanged));
			StripLinesProperty = StripLinesPropertyKey.DependencyProperty;
			// This follows the Query events above: the Bubble strategy, the view as owner and a
			// dedicated argument type. Its place in the constructor does not affect routing.
			QueryAllowedTaskEditActionEvent = EventManager.RegisterRoutedEvent("QueryAllowedTaskEditAction", RoutingStrategy.Bubble, typeof(EventHandler<QueryAllowedTaskEditActionEventArgs>), typeof(GanttView));
			// This is a fresh object with no state, created once and shared by all views. It can
			// be told apart from other values only by reference, so comparisons with it have to
			// use identity.
			NullTask = new object();
			// StartDateMapping and the field mappings after it call OnMappingChanged with no
			// arguments. The handler therefore receives neither the changed property nor its old
			// value, and works from the current values alone.
			StartDateMappingProperty = DependencyProperty.Register("StartDateMapping", typeof(Mapping), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnMappingChanged()));
			FinishDateMappingProperty = DependencyProperty.Register("FinishDateMapping", typeof(Mapping), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnMappingChanged()));
			DurationMappingProperty = DependencyProperty.Register("DurationMapping", typeof(Mapping), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnMappingChanged()));
			ProgressMappingProperty = DependencyProperty.Register("ProgressMapping", typeof(Mapping), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnMappingChanged()));
			NameMappingProperty = DependencyProperty.Register("NameMapping", typeof(Mapping), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnMappingChanged()));
			// Seven properties call LinkSelectorSourceChanged: the two link selectors, the two
			// link paths, and PredecessorLinksSource, ResourceLinksSource and ResourcesSource in
			// the chain below. Changing any one of them reruns the same handler.
			PredecessorLinksSelectorProperty = DependencyProperty.Register("PredecessorLinksSelector", typeof(IPredecessorLinksSelector), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).LinkSelectorSourceChanged()));
			// This defaults to an empty string instead of null. The property system counts a
			// switch between the two as a change, which runs the callback.
			PredecessorLinksPathProperty = DependencyProperty.Register("PredecessorLinksPath", typeof(string), typeof(GanttView), new PropertyMetadata("", (d, e) => ((GanttView)d).LinkSelectorSourceChanged()));
			// The three baseline mappings use the same no-argument OnMappingChanged path as the
			// task field mappings above.
			BaselineStartDateMappingProperty = DependencyProperty.Register("BaselineStartDateMapping", typeof(Mapping), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnMappingChanged()));
			BaselineFinishDateMappingProperty = DependencyProperty.Register("BaselineFinishDateMapping", typeof(Mapping), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnMappingChanged()));
			BaselineDurationMappingProperty = DependencyProperty.Register("BaselineDurationMapping", typeof(Mapping), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).OnMappingChanged()));
			// The resource link selector and path mirror the predecessor pair and run the same
			// LinkSelectorSourceChanged handler.
			ResourceLinksSelectorProperty = DependencyProperty.Register("ResourceLinksSelector", typeof(IResourceLinksSelector), typeof(GanttView), new PropertyMetadata(null, (d, e) => ((GanttView)d).LinkSelectorSourceChanged()));
			ResourceLinksPathProperty = DependencyProperty.Register("ResourceLinksPath", typeof(string), typeof(GanttView), new PropertyMetadata("", (d, e) => ((GanttView)d).LinkSelectorSourceChanged()));
			// TimescaleRulerCount defaults to 2 and coerces zero or less to 1, so -3 and 0 both
			// become 1 while 4 stays 4. TreeListWidth keeps an absolute length, such as 200
			// pixels, but replaces a star or auto length, such as 2*, with DefaultTreeListLength.
			// SplitterWidth clamps negatives to 0. FirstVisibleDate's default is DateTime.Today
			// read once here, so it stays the date the type was initialized. Each new date is
			// truncated to the view's ActualTimelineRange, then passed to SetFirstVisibleDate
			// through PerformOperationOnPropertyScroll. ActualSplitterWidth starts at 3.0,
			// matching SplitterWidth's default.
			DependencyPropertyRegistrator<GanttView>.New()
				.Register(x => x.TimescaleRulerCount, out TimescaleRulerCountProperty, 2, 
					onChanged: x => x.OnTimescaleRulerCountChanged(), 
					coerce: (x, ctrl) => ctrl <= 0 ? 1 : ctrl)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.TreeListWidth, out TreeListWidthProperty, DefaultTreeListLength, 
					onChanged: x => x.UpdateActualTreeListWidth(), 
					coerce: (x, ctrl) => ctrl.IsAbsolute ? ctrl : DefaultTreeListLength
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.SplitterWidth, out SplitterWidthProperty, 3.0, 
					onChanged: x => x.UpdateActualSplitterWidth(), 
					coerce: (x, ctrl) => Math.Max(0, ctrl)
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.GanttAreaHorizontalScrollBarVisibility, out GanttAreaHorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Visible,
					onChanged: x => x.OnGanttAreaHorizontalScrollBarVisibilityChanged()
				)
				.Attributes(
					Attributes.DXDescription
				)
				.Register(x => x.Zoom, out ZoomProperty, DefaultZoom, 
					onChanged: (x, oldZoom, newZoom) => x.RaiseTimescalesAutomationEvent()
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Options Behavior")
				)
				.Register(x => x.FirstVisibleDate, out FirstVisibleDateProperty, DateTime.Today, 
					onChanged: x => x.PerformOperationOnPropertyScroll(xc => xc.SetFirstVisibleDate(x.FirstVisibleDate)), 
					coerce: (x, ctrl) => x.ActualTimelineRange.Truncate(ctrl)
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Options Behavior")
				)
				.Register(x => x.ZoomRange, out ZoomRangeProperty, DefaultZoomRange, 
					coerce: (x, box) => {
						// Each bound is checked on its own. A span of zero or less, measured in
						// minutes, becomes one minute, so a Min of -5 seconds becomes 00:01:00. A
						// positive span under a minute, such as 15 seconds, is above zero minutes
						// and stays as it is.
						TimeSpan min = box.Min.TotalMinutes <= 0 ? TimeSpan.FromMinutes(1) : box.Min;
						// Max follows the same rule independently. Nothing here compares or
						// reorders the two bounds, so they come through in the order given.
						TimeSpan max = box.Max.TotalMinutes <= 0 ? TimeSpan.FromMinutes(1) : box.Max;
						// The coerced value is the pair rebuilt from the checked bounds. With the
						// default range of 15 seconds to 15 hours, both bounds come through
						// unchanged.
						return new DevExpress.Mvvm.TimeSpanRange(min, max);
					}
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Options Behavior")
				)
				.Register(x => x.ScrollMargin, out ScrollMarginProperty, defaultScrollMargin,
					onChanged: x => x.OnScrollMarginChanged()
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Options Behavior")
				)
				.Register(x => x.ScrollMode, out ScrollModeProperty, GanttScrollMode.Page,
					onChanged: x => x.OnScrollModeChanged()
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Options Behavior")
				)
				.RegisterReadOnly(x => x.ActualSplitterWidth, out ActualSplitterWidthPropertyKey, out ActualSplitterWidthProperty, 3.0,
					onChanged: x => x.OnActualSplitterWidthChanged()
				)
				.RegisterReadOnly(x => x.ChartWidth, out ChartWidthPropertyKey, out ChartWidthProperty, 0.0,
					onChanged: x => x.OnChartWidthChanged()
				)
				.RegisterReadOnly(x => x.ChartExtent, out ChartExtentPropertyKey, out ChartExtentProperty, 0.0,
					onChanged: x => x.OnChartExtentChanged()
				)
				.RegisterReadOnly(x => x.ChartOffset, out ChartOffsetPropertyKey, out ChartOffsetProperty, 0.0,
					onChanged: x => x.OnChartOffsetChanged()
				)
				.Register(x => x.TaskContentPosition, out TaskContentPositionProperty, TaskContentPosition.Right)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.TaskContentIndent, out TaskContentIndentProperty, 0.0)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.TaskContentTemplate, out TaskContentTemplateProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.TaskContentTemplateSelector, out TaskContentTemplateSelectorProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.HighlightGroups, out HighlightGroupsProperty, false)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.ShowBaseline, out ShowBaselineProperty, true)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Options Behavior")
				)
				.Register(x => x.TaskStyle, out TaskStyleProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.SummaryTaskStyle, out SummaryTaskStyleProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.MilestoneStyle, out MilestoneStyleProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.TaskBaselineStyle, out TaskBaselineStyleProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.SummaryTaskBaselineStyle, out SummaryTaskBaselineStyleProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.MilestoneBaselineStyle, out MilestoneBaselineStyleProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.ConnectorStyle, out ConnectorStyleProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.ResourceStyle, out ResourceStyleProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.UseResourcesAsTaskContent, out UseResourcesAsTaskContentProperty, null,
					onChanged: x => x.OnUseResourcesAsTaskContentChanged()
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Appearance ")
				)
				.Register(x => x.ResourcePalette, out ResourcePaletteProperty, null,
					onChanged: x => x.OnResourcePaletteChanged()
				)
				.Register(x => x.NonworkingDayDisplayMode, out NonworkingDayDisplayModeProperty, TimeIntervalDisplayMode.Show,
					onChanged: x => x.OnNonworkingDayDisplayModeChanged()
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(WorkIntervalsCategory)
				)
				.Register(x => x.NonworkingTimeDisplayMode, out NonworkingTimeDisplayModeProperty, TimeIntervalDisplayMode.Show,
					onChanged: x => x.OnNonworkingTimeDisplayModeChanged()
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(WorkIntervalsCategory)
				)
				.Register(x => x.WorkdayRulesSource, out WorkdayRulesSourceProperty, null,
					onChanged: WorkdayRulesSourceChanged
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(WorkIntervalsCategory)
				)
				.Register(x => x.WorkdayRuleTemplate, out WorkdayRuleTemplateProperty, null,
					onChanged: WorkdayRuleTemplateChanged
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(WorkIntervalsCategory)
				)
				.Register(x => x.WorkdayRuleTemplateSelector, out WorkdayRuleTemplateSelectorProperty, null,
					onChanged: WorkdayRuleTemplateChanged
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(WorkIntervalsCategory)
				)
				.Register(x => x.StripLinesSource, out StripLinesSourceProperty, null,
					onChanged: StripLinesSourceChanged
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(StripLinesCategory)
				)
				.Register(x => x.StripLineTemplate, out StripLineTemplateProperty, null,
					onChanged: StripLineTemplateChanged
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(StripLinesCategory)
				)
				.Register(x => x.StripLineTemplateSelector, out StripLineTemplateSelectorProperty, null,
					onChanged: StripLineTemplateChanged
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(StripLinesCategory)
				)
				.Register(x => x.StripLineShowToolTipDelay, out StripLineShowToolTipDelayProperty, 0)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(StripLinesCategory)
				)
				.Register(x => x.WorkingTimeRulesSource, out WorkingTimeRulesSourceProperty, null,
					onChanged: WorkingTimeRulesSourceChanged
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(WorkIntervalsCategory)
				)
				.Register(x => x.WorkingTimeRuleTemplate, out WorkingTimeRuleTemplateProperty, null,
					onChanged: WorkingTimeRuleTemplateChanged
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(WorkIntervalsCategory)
				)
				.Register(x => x.WorkingTimeRuleTemplateSelector, out WorkingTimeRuleTemplateSelectorProperty, null,
					onChanged: WorkingTimeRuleTemplateChanged
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category(WorkIntervalsCategory)
				)
				.Register<object>(x => x.PredecessorLinksSource, out PredecessorLinksSourceProperty, null,
					onChanged: (x) => x.LinkSelectorSourceChanged()
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Data")
				)
				.Register<object>(x => x.ResourceLinksSource, out ResourceLinksSourceProperty, null,
					onChanged: (x) => x.LinkSelectorSourceChanged()
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Data")
				)
				.Register<object>(x => x.ResourcesSource, out ResourcesSourceProperty, null,
					onChanged: (x) => x.LinkSelectorSourceChanged()
				)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Data")
				)
				.Register(x => x.ScheduleMode, out ScheduleModeProperty, ScheduleMode.Forward)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Options Behavior")
				)
				.RegisterReadOnly(x => x.Timescales, out TimescalesPropertyKey, out TimescalesProperty)
				.RegisterReadOnly(x => x.ActualTreeListWidth, out ActualTreeListWidthPropertyKey, out ActualTreeListWidthProperty, defaultTreeListWidth)
				.Register(x => x.CriticalPathHighlightMode, out CriticalPathHighlightModeProperty, CriticalPathHighlightMode.None, onChanged: x => x.OnCriticalPathHighlightModeChanged())
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Options Behavior")
				)
				.Register(x => x.AllowTaskMove, out AllowTaskMoveProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.AllowTaskFinishDateMove, out AllowTaskFinishDateMoveProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.AllowTaskProgressMove, out AllowTaskProgressMoveProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.AllowEditConnectors, out AllowEditConnectorsProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.AllowTaskRemove, out AllowTaskRemoveProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.AllowDrawNewTask, out AllowDrawNewTaskProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.AllowSummaryTaskFinishDateMove, out AllowSummaryTaskFinishDateMoveProperty, false)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.AllowSummaryTaskProgressMove, out AllowSummaryTaskProgressMoveProperty, false)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.AllowSummaryTaskResourceLinksEdit, out AllowSummaryTaskResourceLinksEditProperty, false)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.SnapTaskDateTimeOnEditing, out SnapTaskDateTimeOnEditingProperty, true)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.AllowValidatePredecessorLinks, out AllowValidatePredecessorLinksProperty, true, onChanged: x => x.OnAllowValidatePredecessorLinksChanged())
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Options Behavior")
				)
				.Register(x => x.AllowSchedulingOnEditing, out AllowSchedulingOnEditingProperty, true)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.CommitEditingOnCellValueChanged, out CommitEditingOnCellValueChangedProperty, true)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.TaskMoveToolTipContentTemplate, out TaskMoveToolTipContentTemplateProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.MilestoneMoveToolTipContentTemplate, out MilestoneMoveToolTipContentTemplateProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.TaskFinishDateMoveToolTipContentTemplate, out TaskFinishDateMoveToolTipContentTemplateProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.TaskProgressMoveToolTipContentTemplate, out TaskProgressMoveToolTipContentTemplateProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.DrawNewTaskToolTipContentTemplate, out DrawNewTaskToolTipContentTemplateProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.Register(x => x.EditConnectorToolTipContentTemplate, out EditConnectorToolTipContentTemplateProperty, null)
				.Attributes(
					Attributes.DXDescription,
					Attributes.Category("Editing")
				)
				.RegisterReadOnly(x => x.ActualWorkdayDuration, out ActualWorkdayDurationPropertyKey, out ActualWorkdayDurationProperty, TimeSpan.FromHours(24))
				.RegisterAttached((DependencyObject x) => GetHitTestVisibility(x), out HitTestVisibilityProperty, GanttViewHitTestVisibility.Visible, FrameworkPropertyMetadataOptions.Inherits).OverrideDefaultStyleKey();
			Type ownerType = typeof(GanttView);
			// The override has to go through the key, because the property is read-only. The new
			// metadata makes its default true for GanttView and for types derived from it. Other
			// DataViewBase types keep the default from the base registration.
			DataViewBase.IsAdditionalElementScrollBarVisiblePropertyKey.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(true));
		}
	}
}
