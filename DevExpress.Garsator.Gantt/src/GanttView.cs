/*
 * Declares the GanttView members that bind tasks, predecessor links, resources and resource links
 * to a data source, together with the view's dependency properties and routed events. For each
 * bound item kind there are mapping data fields for the individual values and a processor for the
 * item collection. Two GetMappingData overloads turn a binding-source enum value into the matching
 * mapping data. Two static lookups turn reserved unbound column field names back into those enum
 * values. Each public event goes through the routed event system. Its Raise method builds the
 * args, calls the virtual On method, copies any handler changes back into the caller's ref
 * parameters and reports whether a handler marked the event handled.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Data;
using DevExpress.Data.Access;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Commands;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Core.ServerMode;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Validation.Native;
using DevExpress.Garsator.Gantt.Native;
using DevExpress.Garsator.Gantt.Themes;
using DevExpress.Garsator.Grid;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Gantt;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using IEnumerable = System.Collections.IEnumerable;
namespace DevExpress.Garsator.Gantt {
	public partial class GanttView : TreeListView {
		/// <summary>
		/// Mapping data for the task side of a resource link. The last type argument is the mapped
		/// value type: object keys here and on the next field, double for the allocation
		/// percentage. GetMappingData(GanttRLColumnBindingSource) returns one of these three
		/// fields.
		/// </summary>
		internal MappingData<GanttResourceLinkData, GanttRLColumnBindingSource, ResourceLinkMappingsChange, GanttResourceLinkData.Changes, object> ResourceLinkTaskMappingData;
		internal MappingData<GanttResourceLinkData, GanttRLColumnBindingSource, ResourceLinkMappingsChange, GanttResourceLinkData.Changes, object> ResourceLinkResourceMappingData;
		internal MappingData<GanttResourceLinkData, GanttRLColumnBindingSource, ResourceLinkMappingsChange, GanttResourceLinkData.Changes, double> ResourceLinkAllocationPercentageMappingData;
		/// <summary>
		/// Processes the resource link item collection. It shares the data, binding-source and
		/// change types of the three mapping data fields above and yields GanttResourceLink items.
		/// </summary>
		internal SatelliteItemsProcessor<GanttResourceLinkData, GanttRLColumnBindingSource, ResourceLinkMappingsChange, GanttResourceLink> ResourceLinksProcessor;
		public static readonly DependencyProperty ResourceLinkMappingsProperty;
		/// <summary>
		/// Mapping data for resources. The name maps to string, the key to object and the color to
		/// Color?, so a resource can have no color. GetMappingData(GanttRColumnBindingSource)
		/// returns one of these three fields.
		/// </summary>
		internal MappingData<GanttResourceData, GanttRColumnBindingSource, ResourceMappingsChange, GanttResourceData.Changes, string> ResourceNameMappingData;
		internal MappingData<GanttResourceData, GanttRColumnBindingSource, ResourceMappingsChange, GanttResourceData.Changes, object> ResourceKeyMappingData;
		internal MappingData<GanttResourceData, GanttRColumnBindingSource, ResourceMappingsChange, GanttResourceData.Changes, Color?> ResourceColorMappingData;
		internal SatelliteItemsProcessor<GanttResourceData, GanttRColumnBindingSource, ResourceMappingsChange, GanttResource> ResourcesProcessor;
		public static readonly DependencyProperty ResourceMappingsProperty;
		/// <summary>
		/// Routed events of the view. Each is reached through a CLR event whose add and remove
		/// accessors call AddHandler and RemoveHandler, so handlers attached through the CLR event
		/// and through AddHandler share one list.
		/// </summary>
		public static readonly RoutedEvent RequestTimescaleRulersEvent;
		public static readonly RoutedEvent AddingNewPredecessorLinkEvent;
		public static readonly RoutedEvent AddingNewResourceLinkEvent;
		public static readonly RoutedEvent TasksScheduledEvent;
		public static readonly RoutedEvent CalculateSummaryTaskProgressEvent;
		public static readonly RoutedEvent CalculateSummaryTaskBoundsEvent;
		public static readonly RoutedEvent QueryKeepTasksLinkedEvent;
		public static readonly RoutedEvent QueryAllowScheduleTaskEvent;
		public static readonly RoutedEvent QueryAllowPredecessorLinkEditEvent;
		public static readonly RoutedEvent QueryAllowPredecessorEditEvent;
		/// <summary>
		/// Interactive edits are reported as groups: a begin event, a repeated -ing event, a
		/// completed event and a canceled event. This applies to task move, finish date move,
		/// progress move and new task drawing. Predecessor link editing has begin, edited and
		/// canceled events.
		/// </summary>
		public static readonly RoutedEvent BeginTaskMoveEvent;
		public static readonly RoutedEvent TaskMovingEvent;
		public static readonly RoutedEvent TaskMovedEvent;
		public static readonly RoutedEvent TaskMoveCanceledEvent;
		public static readonly RoutedEvent BeginTaskFinishDateMoveEvent;
		public static readonly RoutedEvent TaskFinishDateMovingEvent;
		public static readonly RoutedEvent TaskFinishDateMovedEvent;
		public static readonly RoutedEvent TaskFinishDateMoveCanceledEvent;
		public static readonly RoutedEvent BeginProgressMoveEvent;
		public static readonly RoutedEvent ProgressMovingEvent;
		public static readonly RoutedEvent ProgressMovedEvent;
		public static readonly RoutedEvent ProgressMoveCanceledEvent;
		public static readonly RoutedEvent BeginNewTaskDrawEvent;
		public static readonly RoutedEvent NewTaskDrawingEvent;
		public static readonly RoutedEvent NewTaskDrawnEvent;
		public static readonly RoutedEvent NewTaskDrawCanceledEvent;
		public static readonly RoutedEvent BeginPredecessorLinkEditEvent;
		public static readonly RoutedEvent PredecessorLinkEditedEvent;
		public static readonly RoutedEvent PredecessorLinkEditCanceledEvent;
		/// <summary>
		/// Mapping data for predecessor links. Task and predecessor task keys are object, the link
		/// type is PredecessorLinkType and the lag is TimeSpan. The processor on the next line but
		/// three handles the link collection and yields GanttPredecessorLink items.
		/// </summary>
		internal MappingData<GanttConnectorData, GanttPLColumnBindingSource, PredecessorLinkMappingsChange, GanttConnectorData.Changes, object> PredecessorLinkTaskMappingData;
		internal MappingData<GanttConnectorData, GanttPLColumnBindingSource, PredecessorLinkMappingsChange, GanttConnectorData.Changes, object> PredecessorLinkPredecessorTaskMappingData;
		internal MappingData<GanttConnectorData, GanttPLColumnBindingSource, PredecessorLinkMappingsChange, GanttConnectorData.Changes, PredecessorLinkType> PredecessorLinkLinkTypeMappingData;
		internal MappingData<GanttConnectorData, GanttPLColumnBindingSource, PredecessorLinkMappingsChange, GanttConnectorData.Changes, TimeSpan> PredecessorLinkLagMappingData;
		internal SatelliteItemsProcessor<GanttConnectorData, GanttPLColumnBindingSource, PredecessorLinkMappingsChange, GanttPredecessorLink> PredecessorLinksProcessor;
		public static readonly DependencyProperty PredecessorLinkMappingsProperty;

		static readonly GridLength DefaultTreeListLength;
		/// <summary>
		/// Private constants and static defaults of the view. DefaultSplitterWidth is internal, so
		/// other types in the assembly can read it.
		/// </summary>
		const double scrollStep = 10d;
		const double defaultScrollMargin = 50;
		const double defaultTreeListWidth = 200;
		const string WorkIntervalsCategory = "Work Intervals";
		const string StripLinesCategory = "Strip Lines";
		internal const double DefaultSplitterWidth = 3;
		static readonly TimeSpan DefaultZoom;
		static readonly TimeSpanRange DefaultZoomRange;

		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty WorkdayRulesAttachedBehaviorProperty;
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty WorkingTimeRulesAttachedBehaviorProperty;
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty StripLinesAttachedBehaviorProperty;

		/// <summary>
		/// Public timescale, tree list width and resource palette properties. The DPAccessModifier
		/// arguments differ by property: the setter is private for Timescales and internal for
		/// ActualTreeListWidth.
		/// </summary>
		[DPAccessModifier(MemberVisibility.Public, MemberVisibility.Public, false, NonBrowsable = true, SetterVisibility = MemberVisibility.Private)]
		public static readonly DependencyProperty TimescalesProperty;
		[DPAccessModifier(MemberVisibility.Public, MemberVisibility.Public, false, NonBrowsable = true, SetterVisibility = MemberVisibility.Internal)]
		public static readonly DependencyProperty ActualTreeListWidthProperty;
		[DPAccessModifier(MemberVisibility.Public, MemberVisibility.Public, false, NonBrowsable = true)]
		public static readonly DependencyProperty ResourcePaletteProperty;
		/// <summary>
		/// Each DependencyPropertyKey is paired with the public DependencyProperty that follows it.
		/// In WPF a read-only dependency property can be set only through its key. Because these
		/// keys are private static, only this class can change WorkdayRules, WorkingTimeRules and
		/// StripLines.
		/// </summary>
		static readonly DependencyPropertyKey WorkdayRulesPropertyKey;
		public static readonly DependencyProperty WorkdayRulesProperty;
		static readonly DependencyPropertyKey WorkingTimeRulesPropertyKey;
		public static readonly DependencyProperty WorkingTimeRulesProperty;
		static readonly DependencyPropertyKey StripLinesPropertyKey;
		public static readonly DependencyProperty StripLinesProperty;
		[DPAccessModifier(MemberVisibility.Public, MemberVisibility.Public, false, SetterVisibility = MemberVisibility.Private)]
		public static readonly DependencyProperty ActualWorkdayDurationProperty;
		public static readonly RoutedEvent QueryAllowedTaskEditActionEvent;
		[DPAccessModifier(MemberVisibility.Public, MemberVisibility.Public, false, SetterVisibility = MemberVisibility.Private, NonBrowsable = true)]
		public static readonly DependencyProperty HitTestVisibilityProperty;
		/// <summary>
		/// State of one view instance. The four readonly ItemLinksProcessor fields can only be
		/// assigned during construction.
		/// </summary>
		bool actualUseResourcesAsTaskContent;
		IList editableResourceLinks;
		/// <summary>
		/// Connector data is linked to nodes in two directions, incoming and outgoing, so a node
		/// can reach both its predecessor links and its successor links. Resource link data is
		/// linked both to nodes and to resource data.
		/// </summary>
		internal readonly ItemLinksProcessor<GanttConnectorData, GanttNode> NodeIncomingConnectorsProcessor;
		internal readonly ItemLinksProcessor<GanttConnectorData, GanttNode> NodeOutgoingConnectorsProcessor;
		internal readonly ItemLinksProcessor<GanttResourceLinkData, GanttNode> NodeResourceLinksProcessor;
		internal readonly ItemLinksProcessor<GanttResourceLinkData, GanttResourceData> ResourceDataResourceLinksProcessor;
		Option<NodeRollbackData> nodeRollbackData;
		Option<DateTimeRange> newNodeRange;
		/// <summary>
		/// Both fields are readonly, so the deferred delete-and-schedule action and the critical
		/// path dispatcher action are each one instance for the life of the view.
		/// </summary>
		readonly PostponedAction<DeleteAndScheduleActionData> deleteAndScheduleAction;
		readonly DispatcherAction updateCriticalPathAction;
		Action onEndDataUpdateScheduleAction;
		internal readonly TimescaleController TimescaleController;
		readonly Lazy<GanttConnectorRouter> ganttConnectorRouter;
		GanttScrollBarContainer chartScrollBar;
		GanttViewEditState editState;
		GanttHeaderControl ganttHeaderControl;
		/// <summary>
		/// Reserved field name with the same "DX$" prefix as the unbound column names recognized by
		/// the static lookups below.
		/// </summary>
		internal const string SelfKeyFieldName = "DX$GanttSelfColumn";
		/// <summary>
		/// Nullable, so null is a state distinct from true and false.
		/// </summary>
		internal bool? UseDefaultTaskMappings;
		internal static readonly object NullTask;
		internal DurationCalculator DurationCalculator;
		internal TimeSpan ActualWorkdayDurationCache;
		/// <summary>
		/// Task mapping data, one field per mapped task value. Start and finish dates are
		/// DateTime?, so a task may have no date. Duration is TimeSpan, progress is double and name
		/// is string.
		/// </summary>
		internal MappingData<GanttNode, GanttColumnBindingSource, TaskMappingsChange, GanttNode.Changes, DateTime?> TaskStartDateMappingData;
		internal MappingData<GanttNode, GanttColumnBindingSource, TaskMappingsChange, GanttNode.Changes, DateTime?> TaskFinishDateMappingData;
		internal MappingData<GanttNode, GanttColumnBindingSource, TaskMappingsChange, GanttNode.Changes, TimeSpan> TaskDurationMappingData;
		internal MappingData<GanttNode, GanttColumnBindingSource, TaskMappingsChange, GanttNode.Changes, double> TaskProgressMappingData;
		internal MappingData<GanttNode, GanttColumnBindingSource, TaskMappingsChange, GanttNode.Changes, string> TaskNameMappingData;
		/// <summary>
		/// Child node selection, key field name and parent field name. Their changes are tracked
		/// with the same TaskMappingsChange type as the task mapping data.
		/// </summary>
		internal SelectorData<TaskMappingsChange, IChildNodesSelector> TaskChildNodesSelectorData;
		internal FieldNameData<TaskMappingsChange> TaskKeyFieldNameData;
		internal FieldNameData<TaskMappingsChange> TaskParentFieldNameData;
		public static readonly DependencyProperty StartDateMappingProperty;
		public static readonly DependencyProperty FinishDateMappingProperty;
		public static readonly DependencyProperty DurationMappingProperty;
		public static readonly DependencyProperty ProgressMappingProperty;
		public static readonly DependencyProperty NameMappingProperty;
		public static readonly DependencyProperty PredecessorLinksSelectorProperty;
		public static readonly DependencyProperty PredecessorLinksPathProperty;
		public static readonly DependencyProperty BaselineStartDateMappingProperty;
		public static readonly DependencyProperty BaselineFinishDateMappingProperty;
		public static readonly DependencyProperty BaselineDurationMappingProperty;
		public static readonly DependencyProperty ResourceLinksSelectorProperty;
		public static readonly DependencyProperty ResourceLinksPathProperty;
		public static readonly DependencyProperty TimescaleRulerCountProperty;
		public static readonly DependencyProperty TreeListWidthProperty;
		public static readonly DependencyProperty SplitterWidthProperty;
		public static readonly DependencyProperty GanttAreaHorizontalScrollBarVisibilityProperty;
		public static readonly DependencyProperty ZoomProperty;
		public static readonly DependencyProperty FirstVisibleDateProperty;
		public static readonly DependencyProperty ZoomRangeProperty;
		public static readonly DependencyProperty ScrollMarginProperty;
		public static readonly DependencyProperty ScrollModeProperty;
		public static readonly DependencyProperty ActualSplitterWidthProperty;
		static readonly DependencyPropertyKey ActualSplitterWidthPropertyKey;
		public static readonly DependencyProperty ChartWidthProperty;
		static readonly DependencyPropertyKey ChartWidthPropertyKey;
		public static readonly DependencyProperty ChartExtentProperty;
		static readonly DependencyPropertyKey ChartExtentPropertyKey;
		public static readonly DependencyProperty ChartOffsetProperty;
		static readonly DependencyPropertyKey ChartOffsetPropertyKey;
		public static readonly DependencyProperty TaskContentPositionProperty;
		public static readonly DependencyProperty TaskContentIndentProperty;
		public static readonly DependencyProperty TaskContentTemplateProperty;
		public static readonly DependencyProperty TaskContentTemplateSelectorProperty;
		public static readonly DependencyProperty HighlightGroupsProperty;
		public static readonly DependencyProperty ShowBaselineProperty;
		public static readonly DependencyProperty TaskStyleProperty;
		public static readonly DependencyProperty SummaryTaskStyleProperty;
		public static readonly DependencyProperty MilestoneStyleProperty;
		public static readonly DependencyProperty TaskBaselineStyleProperty;
		public static readonly DependencyProperty SummaryTaskBaselineStyleProperty;
		public static readonly DependencyProperty MilestoneBaselineStyleProperty;
		public static readonly DependencyProperty ConnectorStyleProperty;
		public static readonly DependencyProperty ResourceStyleProperty;
		public static readonly DependencyProperty UseResourcesAsTaskContentProperty;
		public static readonly DependencyProperty NonworkingDayDisplayModeProperty;
		public static readonly DependencyProperty NonworkingTimeDisplayModeProperty;
		public static readonly DependencyProperty WorkdayRulesSourceProperty;
		public static readonly DependencyProperty WorkdayRuleTemplateProperty;
		public static readonly DependencyProperty WorkdayRuleTemplateSelectorProperty;
		public static readonly DependencyProperty StripLinesSourceProperty;
		public static readonly DependencyProperty StripLineTemplateProperty;
		public static readonly DependencyProperty StripLineTemplateSelectorProperty;
		public static readonly DependencyProperty StripLineShowToolTipDelayProperty;
		public static readonly DependencyProperty WorkingTimeRulesSourceProperty;
		public static readonly DependencyProperty WorkingTimeRuleTemplateProperty;
		public static readonly DependencyProperty WorkingTimeRuleTemplateSelectorProperty;
		public static readonly DependencyProperty PredecessorLinksSourceProperty;
		public static readonly DependencyProperty ResourceLinksSourceProperty;
		public static readonly DependencyProperty ResourcesSourceProperty;
		public static readonly DependencyProperty ScheduleModeProperty;
		/// <summary>
		/// Keys that set the read-only Timescales and ActualTreeListWidth properties.
		/// </summary>
		static readonly DependencyPropertyKey TimescalesPropertyKey;
		static readonly DependencyPropertyKey ActualTreeListWidthPropertyKey;
		public static readonly DependencyProperty CriticalPathHighlightModeProperty;
		public static readonly DependencyProperty AllowTaskMoveProperty;
		public static readonly DependencyProperty AllowTaskFinishDateMoveProperty;
		public static readonly DependencyProperty AllowTaskProgressMoveProperty;
		public static readonly DependencyProperty AllowEditConnectorsProperty;
		public static readonly DependencyProperty AllowTaskRemoveProperty;
		public static readonly DependencyProperty AllowDrawNewTaskProperty;
		public static readonly DependencyProperty AllowSummaryTaskFinishDateMoveProperty;
		public static readonly DependencyProperty AllowSummaryTaskProgressMoveProperty;
		public static readonly DependencyProperty AllowSummaryTaskResourceLinksEditProperty;
		public static readonly DependencyProperty SnapTaskDateTimeOnEditingProperty;
		public static readonly DependencyProperty AllowValidatePredecessorLinksProperty;
		public static readonly DependencyProperty AllowSchedulingOnEditingProperty;
		public static readonly DependencyProperty CommitEditingOnCellValueChangedProperty;
		public static readonly DependencyProperty TaskMoveToolTipContentTemplateProperty;
		public static readonly DependencyProperty MilestoneMoveToolTipContentTemplateProperty;
		public static readonly DependencyProperty TaskFinishDateMoveToolTipContentTemplateProperty;
		public static readonly DependencyProperty TaskProgressMoveToolTipContentTemplateProperty;
		public static readonly DependencyProperty DrawNewTaskToolTipContentTemplateProperty;
		public static readonly DependencyProperty EditConnectorToolTipContentTemplateProperty;
		/// <summary>
		/// Key that sets the read-only ActualWorkdayDuration dependency property.
		/// ActualWorkdayDurationCache is a separate plain field.
		/// </summary>
		static readonly DependencyPropertyKey ActualWorkdayDurationPropertyKey;

		/// <summary>
		/// Returns the mapping data as IMappingData, so callers can handle task, resource and
		/// allocation mappings alike despite their different value types. An enum value outside the
		/// three named members, for example one cast from an integer, throws
		/// InvalidOperationException.
		/// </summary>
		internal IMappingData GetMappingData(GanttRLColumnBindingSource mapping) {
			switch(mapping) {
				case GanttRLColumnBindingSource.Task:
					return ResourceLinkTaskMappingData;
				case GanttRLColumnBindingSource.Resource:
					return ResourceLinkResourceMappingData;
				case GanttRLColumnBindingSource.AllocationPercentage:
					return ResourceLinkAllocationPercentageMappingData;
				default:
					throw new InvalidOperationException();
			}
		}
		/// <summary>
		/// Exact, case-sensitive comparison. For example "DX$GanttRLResource" returns Resource,
		/// while "dx$ganttrlresource" or any unknown name returns null. A null fieldName also
		/// reaches default and returns null. The null result lets callers tell whether an unbound
		/// column belongs to a resource link mapping.
		/// </summary>
		internal static GanttRLColumnBindingSource? GetRLMappingByUnboundColumnFieldName(string fieldName) {
			switch(fieldName) {
				case "DX$GanttRLTask":
					return GanttRLColumnBindingSource.Task;
				case "DX$GanttRLResource":
					return GanttRLColumnBindingSource.Resource;
				case "DX$GanttRLAllocationPercentage":
					return GanttRLColumnBindingSource.AllocationPercentage;
				default:
					return null;
			}
		}
		/// <summary>
		/// The CLR wrapper only forwards to GetValue and SetValue. Bindings, styles and XAML set
		/// the dependency property directly and skip this setter, so any change handling belongs in
		/// the property metadata, not here.
		/// </summary>
		[Description("DevExpress.Garsator.Gantt.GanttView,ResourceLinkMappings")]
		[Category("Options Behavior")]
		public GanttResourceLinkMappings ResourceLinkMappings {
			get { return (GanttResourceLinkMappings)GetValue(ResourceLinkMappingsProperty); }
			set { SetValue(ResourceLinkMappingsProperty, value); }
		}

		/// <summary>
		/// Same pattern as the resource link overload: Name, Key and Color map to their fields. Any
		/// other value throws InvalidOperationException.
		/// </summary>
		internal IMappingData GetMappingData(GanttRColumnBindingSource mapping) {
			switch(mapping) {
				case GanttRColumnBindingSource.Name:
					return ResourceNameMappingData;
				case GanttRColumnBindingSource.Key:
					return ResourceKeyMappingData;
				case GanttRColumnBindingSource.Color:
					return ResourceColorMappingData;
				default:
					throw new InvalidOperationException();
			}
		}
		/// <summary>
		/// Counterpart of the resource link lookup. For example "DX$GanttRColor" returns Color; any
		/// other string, or null, returns null.
		/// </summary>
		internal static GanttRColumnBindingSource? GetRMappingByUnboundColumnFieldName(string fieldName) {
			switch(fieldName) {
				case "DX$GanttRName":
					return GanttRColumnBindingSource.Name;
				case "DX$GanttRKey":
					return GanttRColumnBindingSource.Key;
				case "DX$GanttRColor":
					return GanttRColumnBindingSource.Color;
				default:
					return null;
			}
		}
		/// <summary>
		/// Forwards to the dependency property in the same way as ResourceLinkMappings, so setter
		/// logic would not run for bound or styled values.
		/// </summary>
		[Description("DevExpress.Garsator.Gantt.GanttView,ResourceMappings")]
		[Category("Options Behavior")]
		public GanttResourceMappings ResourceMappings {
			get { return (GanttResourceMappings)GetValue(ResourceMappingsProperty); }
			set { SetValue(ResourceMappingsProperty, value); }
		}

		/// <summary>
		/// A handler can replace the rulers list and the two visibilities on the args and set
		/// Handled. RaiseRequestTimescaleRulers reads all of these back.
		/// </summary>
		public event EventHandler<RequestTimescaleRulersEventArgs> RequestTimescaleRulers {
			add { AddHandler(RequestTimescaleRulersEvent, value); }
			remove { RemoveHandler(RequestTimescaleRulersEvent, value); }
		}
		/// <summary>
		/// An override can change the args before or after calling base. If it skips base, no
		/// handler runs, but the raise method still copies the args values back.
		/// </summary>
		[Api]
		protected virtual void OnRequestTimescaleRulers(RequestTimescaleRulersEventArgs e) {
			RaiseEvent(e);
		}
		/// <summary>
		/// The ref parameters carry values both ways. The incoming rulers and visibilities seed the
		/// args, and afterwards each ref gets whatever the args hold. If no handler changes them,
		/// the caller keeps its own values. If a handler sets TimescaleRulers to a new list, the
		/// caller's variable now points to that list. The values are copied back whether or not the
		/// event was handled; only the return value reflects Handled.
		/// </summary>
		internal HandledEventResult RaiseRequestTimescaleRulers(ref List<TimescaleRuler> timescaleRulers, ref Visibility nonworkingDayVisibility, ref Visibility nonworkingTimeVisibility, TimeSpan zoom) {
			var args = new RequestTimescaleRulersEventArgs(this, timescaleRulers, nonworkingDayVisibility, nonworkingTimeVisibility, zoom);
			OnRequestTimescaleRulers(args);
			timescaleRulers = args.TimescaleRulers;
			nonworkingDayVisibility = args.NonworkingDayVisibility;
			nonworkingTimeVisibility = args.NonworkingTimeVisibility;
			return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
		}

		public event EventHandler<AddingNewPredecessorLinkEventArgs> AddingNewPredecessorLink {
			add { AddHandler(AddingNewPredecessorLinkEvent, value); }
			remove { RemoveHandler(AddingNewPredecessorLinkEvent, value); }
		}
		[Api]
		protected virtual void OnAddingNewPredecessorLink(AddingNewPredecessorLinkEventArgs e) {
			RaiseEvent(e);
		}
		/// <summary>
		/// newPredecessorLink seeds the args and is overwritten with args.NewPredecessorLink after
		/// the handlers run. A handler can therefore supply or replace the link object for the
		/// given task, predecessor task and link type. The caller gets Handled only when a handler
		/// set Handled.
		/// </summary>
		internal HandledEventResult RaiseAddingNewPredecessorLink(ref object newPredecessorLink, object task, object predecessorTask, PredecessorLinkType linkType) {
			var args = new AddingNewPredecessorLinkEventArgs(this, newPredecessorLink, task, predecessorTask, linkType);
			OnAddingNewPredecessorLink(args);
			newPredecessorLink = args.NewPredecessorLink;
			return args.Handled ? HandledEventResult.Handled : HandledEventResult.Proceed;
		}

		/// <summary>
		/// Adds and removes handlers through the routed event system, like the other events of the
		/// view.
		/// </summary>
		public event EventHandler<AddingNewResourceLinkEventArgs> AddingNewResourceLink {
			add { AddHandler(AddingNewResourceLinkEvent, value); }
			remove { RemoveHandler(AddingNewResourceLinkEvent, value); }
		}
	}
}
