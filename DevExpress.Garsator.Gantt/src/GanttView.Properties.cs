/*
 * Declares the Gantt view's public settings as dependency-property wrappers, and the tables that
 * link Gantt column sources to mapping objects. Each wrapper only forwards to GetValue or
 * SetValue, so defaults, coercion and change handling sit with the property registrations. Column
 * field names such as DX$GanttStartDate and DX$GanttCalcStartDate resolve to a
 * GanttColumnBindingSource value through the two name lookups, and GetMappingData turns that value
 * into the matching mapping-data object. GetColumnSourceMappings and GetTaskActualMappings build
 * their objects anew on each enumeration, and the UpdateActual helpers pass one mapping-data
 * object to GanttDataFlows.UpdateActualMapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Mvvm;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Gantt.Native;
using DevExpress.Data;
namespace DevExpress.Garsator.Gantt {
    public partial class GanttView : TreeListView {
	#region PredecessorLinksPath
		/// <summary>
		/// The Description argument is a lookup key of the form type,member rather than prose.
		/// Category places the property in the Options Behavior group of a property grid.
		/// </summary>
		[Description("DevExpress.Garsator.Gantt.GanttView,PredecessorLinksPath"),
		Category("Options Behavior")]
        public string PredecessorLinksPath { 
			// Bindings, styles and XAML write the value through the dependency property system
			// without calling this setter, so logic added to either accessor would be skipped on
			// those paths. The cast assumes the property is registered with type string; any other
			// stored type throws InvalidCastException here.
			get { return (string)GetValue(PredecessorLinksPathProperty); } 
			set { SetValue(PredecessorLinksPathProperty, value); }
		}
        /// <summary>
        /// Recomputes the actual baseline start date mapping by passing this view and
        /// TaskBaselineStartDateMappingData to GanttDataFlows.UpdateActualMapping. It takes no
        /// arguments, so the caller decides when the mapping is refreshed.
        /// </summary>
        void UpdateActualTaskBaselineStartDateMapping() {
            GanttDataFlows.UpdateActualMapping(this, TaskBaselineStartDateMappingData);
        }
        #endregion
        #region BaselineStartDateMapping
        /// <summary>
        /// Holds a Mapping object rather than a path string. The cast in the getter therefore
        /// requires the registered property type to be Mapping or a subtype.
        /// </summary>
        [Description("DevExpress.Garsator.Gantt.GanttView,BaselineStartDateMapping"),
		Category("Options Behavior")]
        public Mapping BaselineStartDateMapping { 
			get { return (Mapping)GetValue(BaselineStartDateMappingProperty); } 
			set { SetValue(BaselineStartDateMappingProperty, value); }
		}
        /// <summary>
        /// Same pattern as the baseline start helper, applied to TaskBaselineFinishDateMappingData.
        /// </summary>
        void UpdateActualTaskBaselineFinishDateMapping() {
            GanttDataFlows.UpdateActualMapping(this, TaskBaselineFinishDateMappingData);
        }
        #endregion
        #region BaselineFinishDateMapping
        [Description("DevExpress.Garsator.Gantt.GanttView,BaselineFinishDateMapping"),
		Category("Options Behavior")]
        public Mapping BaselineFinishDateMapping { 
			get { return (Mapping)GetValue(BaselineFinishDateMappingProperty); } 
			set { SetValue(BaselineFinishDateMappingProperty, value); }
		}
        /// <summary>
        /// Same pattern again, applied to TaskBaselineDurationMappingData.
        /// </summary>
        void UpdateActualTaskBaselineDurationMapping() {
            GanttDataFlows.UpdateActualMapping(this, TaskBaselineDurationMappingData);
        }
        #endregion
        #region BaselineDurationMapping
        [Description("DevExpress.Garsator.Gantt.GanttView,BaselineDurationMapping"),
		Category("Options Behavior")]
        public Mapping BaselineDurationMapping { 
			get { return (Mapping)GetValue(BaselineDurationMappingProperty); } 
			set { SetValue(BaselineDurationMappingProperty, value); }
		}
        /// <summary>
        /// Uses the same UpdateActualMapping entry point as the date and duration helpers, even
        /// though its data object, TaskResourceLinksSelectorData, is tied to a selector rather than
        /// a Mapping.
        /// </summary>
        void UpdateActualTaskResourceLinksSelector() {
            GanttDataFlows.UpdateActualMapping(this, TaskResourceLinksSelectorData);
        }
		#endregion
		#region ResourceLinksSelector
		/// <summary>
		/// Typed as the IResourceLinksSelector interface, so any implementation can be assigned,
		/// and null is accepted like any reference value.
		/// </summary>
		[Description("DevExpress.Garsator.Gantt.GanttView,ResourceLinksSelector"),
		Category("Options Behavior")]
		public IResourceLinksSelector ResourceLinksSelector {
			get { return (IResourceLinksSelector)GetValue(ResourceLinksSelectorProperty); }
			set { SetValue(ResourceLinksSelectorProperty, value); }
		}
		#endregion
		#region ResourceLinksPath
		/// <summary>
		/// A plain string, like PredecessorLinksPath. Unlike BaselineStartDateMapping, it is not a
		/// Mapping object.
		/// </summary>
		[Description("DevExpress.Garsator.Gantt.GanttView,ResourceLinksPath"),
		Category("Options Behavior")]
		public string ResourceLinksPath {
			get { return (string)GetValue(ResourceLinksPathProperty); }
			set { SetValue(ResourceLinksPathProperty, value); }
		}
		#endregion
		#region TaskActualMappings
		/// <summary>
		/// Iterator that yields five task mapping-data objects in a fixed order: start, finish,
		/// duration, progress, name. Nothing here runs until the caller enumerates. Each
		/// enumeration builds new objects and reads TaskStartDate, TaskFinishDate and the others at
		/// that moment, so two passes can see different mappings if those properties change in
		/// between.
		/// </summary>
		internal IEnumerable<Native.IMappingData<TaskMappingsChange>> GetTaskActualMappings() {
			// Start, finish and duration each get a Mapping_Scheduled_Task_* object built from
			// this view as well as the mapping. Each handler comes from GetSetPropertyGetHandler,
			// typed to the value (DateTime here) and keyed by GanttTaskProperty.TaskStart, using
			// PropertyChangedNotificationImplementor.
			yield return new Native.MappingData_Task_Start( 
				new Mapping_Scheduled_Task_TaskStart(this), 
				TaskStartDate, 
				DevExpress.Garsator.Gantt.Native.PropertyChangedNotification.GetSetPropertyGetHandler<DateTime>(
					PropertyChangedNotificationImplementor,
					this,
					GanttTaskProperty.TaskStart
				)
			); 
			yield return new Native.MappingData_Task_Finish(
				new Mapping_Scheduled_Task_TaskFinish(this), 
				TaskFinishDate, 
				DevExpress.Garsator.Gantt.Native.PropertyChangedNotification.GetSetPropertyGetHandler<DateTime>(
					PropertyChangedNotificationImplementor,
					this,
					GanttTaskProperty.TaskFinish
				)
			);
			// Duration uses the same shape with a TimeSpan handler keyed by
			// GanttTaskProperty.TaskDuration.
			yield return new Native.MappingData_Task_Duration(
				new Mapping_Scheduled_Task_TaskDuration(this),
				TaskDuration, 
				DevExpress.Garsator.Gantt.Native.PropertyChangedNotification.GetSetPropertyGetHandler<TimeSpan>(
					PropertyChangedNotificationImplementor,
					this,
					GanttTaskProperty.TaskDuration
				)
			);
			// Progress and name take no Mapping_Scheduled_Task_* object; they get only the mapping
			// and a handler, typed double for progress and string for name.
			yield return new Native.MappingData_Task_Progress(
				TaskProgress, 
				DevExpress.Garsator.Gantt.Native.PropertyChangedNotification.GetSetPropertyGetHandler<double>(
					PropertyChangedNotificationImplementor,
					this,
					GanttTaskProperty.TaskProgress
				)
			);
			yield return new Native.MappingData_Task_Name(
				TaskName, 
				DevExpress.Garsator.Gantt.Native.PropertyChangedNotification.GetSetPropertyGetHandler<string>(
					PropertyChangedNotificationImplementor, 
					this,
					GanttTaskProperty.TaskName
				)
			);
		}
		#endregion
		#region SourceMappings
		/// <summary>
		/// Maps a column binding source to the view's mapping-data object for it; nine sources are
		/// handled. Example: BaselineDuration returns TaskBaselineDurationMappingData, and
		/// ResourceLinks returns TaskResourceLinksSelectorData.
		/// </summary>
		internal IMappingData GetMappingData(GanttColumnBindingSource mapping) {
			// A new GanttColumnBindingSource member must be added here, in both field-name lookups
			// and in GetColumnSourceMappings, or columns bound to it will fail at this switch.
			switch(mapping) {
				case GanttColumnBindingSource.StartDate:
					return TaskStartDateMappingData;
				case GanttColumnBindingSource.FinishDate:
					return TaskFinishDateMappingData;
				case GanttColumnBindingSource.Duration:
					return TaskDurationMappingData;
				case GanttColumnBindingSource.Progress:
					return TaskProgressMappingData;
				case GanttColumnBindingSource.Name:
					return TaskNameMappingData;
                case GanttColumnBindingSource.BaselineStartDate:
                    return TaskBaselineStartDateMappingData;
                case GanttColumnBindingSource.BaselineFinishDate:
                    return TaskBaselineFinishDateMappingData;
                case GanttColumnBindingSource.BaselineDuration:
                    return TaskBaselineDurationMappingData;
                case GanttColumnBindingSource.ResourceLinks:
                    return TaskResourceLinksSelectorData;
                // Any value not listed, including an integer cast to the enum type, throws
                // InvalidOperationException instead of returning null. Callers must pass only the
                // nine handled values.
                default:
					throw new InvalidOperationException();
			}
		}
		#endregion
		#region Mappings
		/// <summary>
		/// Resolves a field name without the Calc segment to its binding source. Matching is exact
		/// and case-sensitive, as string switches compare ordinally. Example: "DX$GanttDuration"
		/// gives Duration, while "dx$ganttduration" or "DX$GanttCalcDuration" give null here.
		/// </summary>
		internal static GanttColumnBindingSource? GetMappingByUnboundColumnFieldName(string fieldName) {
			// A null fieldName matches no case and falls through to the null return rather than
			// throwing.
			switch(fieldName) {
				case "DX$GanttStartDate":
					return GanttColumnBindingSource.StartDate;
				case "DX$GanttFinishDate":
					return GanttColumnBindingSource.FinishDate;
				case "DX$GanttDuration":
					return GanttColumnBindingSource.Duration;
				case "DX$GanttProgress":
					return GanttColumnBindingSource.Progress;
				case "DX$GanttName":
					return GanttColumnBindingSource.Name;
				case "DX$GanttBaselineStartDate":
					return GanttColumnBindingSource.BaselineStartDate;
				case "DX$GanttBaselineFinishDate":
					return GanttColumnBindingSource.BaselineFinishDate;
				case "DX$GanttBaselineDuration":
					return GanttColumnBindingSource.BaselineDuration;
				case "DX$GanttResourceLinks":
					return GanttColumnBindingSource.ResourceLinks;
			}
			// Null signals that the name is not a Gantt unbound column, so callers must check
			// HasValue before using the result.
			return null;
		}
		/// <summary>
		/// Counterpart for names carrying the Calc segment; both lookups map onto the same nine
		/// enum values. Example: "DX$GanttCalcStartDate" gives StartDate, the same result the
		/// unbound lookup gives for "DX$GanttStartDate".
		/// </summary>
		internal static GanttColumnBindingSource? GetMappingByCalculatedColumnFieldName(string fieldName) {
			switch(fieldName) {
				case "DX$GanttCalcStartDate":
					return GanttColumnBindingSource.StartDate;
				case "DX$GanttCalcFinishDate":
					return GanttColumnBindingSource.FinishDate;
				case "DX$GanttCalcDuration":
					return GanttColumnBindingSource.Duration;
				case "DX$GanttCalcProgress":
					return GanttColumnBindingSource.Progress;
				case "DX$GanttCalcName":
					return GanttColumnBindingSource.Name;
				case "DX$GanttCalcBaselineStartDate":
					return GanttColumnBindingSource.BaselineStartDate;
				case "DX$GanttCalcBaselineFinishDate":
					return GanttColumnBindingSource.BaselineFinishDate;
				case "DX$GanttCalcBaselineDuration":
					return GanttColumnBindingSource.BaselineDuration;
				case "DX$GanttCalcResourceLinks":
					return GanttColumnBindingSource.ResourceLinks;
				// Unknown or null names return null here as well, through an explicit default
				// branch rather than a return after the switch; the effect is the same.
				default:
					return null;
			}
		}
		/// <summary>
		/// Yields eighteen pairs, the Calc name and the plain name for each of the nine sources.
		/// Both names in a pair point at the same mapping property, so a calculated column and an
		/// unbound column for, say, duration both resolve to TaskDuration.
		/// </summary>
		internal IEnumerable<Native.Mapping_MappingData> GetColumnSourceMappings() {
			// These strings must match the literals in GetMappingByUnboundColumnFieldName and
			// GetMappingByCalculatedColumnFieldName character for character. A mismatch leaves a
			// column with a mapping here but no binding source, or the reverse.
			yield return new Native.Mapping_MappingData("DX$GanttCalcStartDate", TaskStartDate);
			yield return new Native.Mapping_MappingData("DX$GanttStartDate", TaskStartDate);
			yield return new Native.Mapping_MappingData("DX$GanttCalcFinishDate", TaskFinishDate);
			yield return new Native.Mapping_MappingData("DX$GanttFinishDate", TaskFinishDate);
			yield return new Native.Mapping_MappingData("DX$GanttCalcDuration", TaskDuration);
			yield return new Native.Mapping_MappingData("DX$GanttDuration", TaskDuration);
			yield return new Native.Mapping_MappingData("DX$GanttCalcProgress", TaskProgress);
			yield return new Native.Mapping_MappingData("DX$GanttProgress", TaskProgress);
			yield return new Native.Mapping_MappingData("DX$GanttCalcName", TaskName);
			yield return new Native.Mapping_MappingData("DX$GanttName", TaskName);
            // Baseline pairs follow the same Calc-then-plain order as the task pairs above.
            yield return new Native.Mapping_MappingData("DX$GanttCalcBaselineStartDate", TaskBaselineStartDate);
            yield return new Native.Mapping_MappingData("DX$GanttBaselineStartDate", TaskBaselineStartDate);
            yield return new Native.Mapping_MappingData("DX$GanttCalcBaselineFinishDate", TaskBaselineFinishDate);
            yield return new Native.Mapping_MappingData("DX$GanttBaselineFinishDate", TaskBaselineFinishDate);
            yield return new Native.Mapping_MappingData("DX$GanttCalcBaselineDuration", TaskBaselineDuration);
            yield return new Native.Mapping_MappingData("DX$GanttBaselineDuration", TaskBaselineDuration);
            // Resource links pair with TaskResourceLinksSelector rather than a Mapping-named
            // property, matching the ResourceLinks branch of GetMappingData.
            yield return new Native.Mapping_MappingData("DX$GanttCalcResourceLinks", TaskResourceLinksSelector);
            yield return new Native.Mapping_MappingData("DX$GanttResourceLinks", TaskResourceLinksSelector);
        }
		#endregion
		#region TimescaleRulerCount
		/// <summary>
		/// Integer-typed; the wrapper does no range check, so any limit on the ruler count must
		/// come from the property's registration.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TimescaleRulerCount"),
		Category("Appearance ")]
		public int TimescaleRulerCount {
			get { return (int)GetValue(TimescaleRulerCountProperty); }
			set { SetValue(TimescaleRulerCountProperty, value); }
		}
		#endregion
		#region #treelistwidth
		/// <summary>
		/// GridLength can hold a pixel, Auto or star size. The resolved pixel width is exposed
		/// separately through the read-only ActualTreeListWidth.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TreeListWidth"),
		Category("Appearance ")]
		public GridLength TreeListWidth { 
			get { return (GridLength)GetValue(TreeListWidthProperty); }
			set { SetValue(TreeListWidthProperty, value); }
		}
		#endregion
		#region SplitterWidth
		/// <summary>
		/// Requested splitter width. ActualSplitterWidth is a separate read-only value that this
		/// view sets itself.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,SplitterWidth"),
		 Category("Appearance ")]
		public double SplitterWidth { 
			get { return (double)GetValue(SplitterWidthProperty); }
			set { SetValue(SplitterWidthProperty, value); }
		}
		#endregion
		#region GanttAreaHorizontalScrollBarVisibility
		/// <summary>
		/// Uses the standard ScrollBarVisibility values from WPF controls.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,GanttAreaHorizontalScrollBarVisibility")]
		public ScrollBarVisibility GanttAreaHorizontalScrollBarVisibility {
			get { return (ScrollBarVisibility)GetValue(GanttAreaHorizontalScrollBarVisibilityProperty); }
			set { SetValue(GanttAreaHorizontalScrollBarVisibilityProperty, value); }
		}
		#endregion
		#region Zoom
		/// <summary>
		/// A TimeSpan, with ZoomRange as a separate TimeSpanRange property. Any clamping of Zoom to
		/// that range is not done in this wrapper.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,Zoom"),
		 Category("Options Behavior")]
		public TimeSpan Zoom {
			get { return (TimeSpan)this.GetValue(ZoomProperty); }
			set { this.SetValue(ZoomProperty, value); }
		}
		#endregion
		#region FirstVisibleDate
		/// <summary>
		/// A DateTime, read and written through this.GetValue and this.SetValue. The this qualifier
		/// makes no difference in behaviour.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,FirstVisibleDate"),
		 Category("Options Behavior")]
		public DateTime FirstVisibleDate {
			get { return (DateTime)this.GetValue(FirstVisibleDateProperty); }
			set { this.SetValue(FirstVisibleDateProperty, value); }
		}
		#endregion
		#region ZoomRange
		/// <summary>
		/// Like Zoom, typed as a range object; the cast fails if anything other than a
		/// TimeSpanRange is stored.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,ZoomRange"),
		 Category("Options Behavior")]
		public TimeSpanRange ZoomRange {
			get { return (TimeSpanRange)this.GetValue(ZoomRangeProperty); }
			set { this.SetValue(ZoomRangeProperty, value); }
		}
		#endregion
		#region ScrollMargin
		/// <summary>
		/// Paired with ScrollMode below; both are plain forwards with no validation.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,ScrollMargin"),
		 Category("Options Behavior")]
		public double ScrollMargin {
			get { return (double)GetValue(ScrollMarginProperty); }
			set { SetValue(ScrollMarginProperty, value); }
		}
		#endregion
		#region ScrollMode
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,ScrollMode"),
		 Category("Options Behavior")]
		public GanttScrollMode ScrollMode {
			get { return (GanttScrollMode)GetValue(ScrollModeProperty); }
			set { SetValue(ScrollModeProperty, value); }
		}
		#endregion
		#region ActualSplitterWidth
		/// <summary>
		/// Read-only dependency property: the private setter writes through
		/// ActualSplitterWidthPropertyKey, which only code holding the key can use. Outside callers
		/// can read it and bind to it but cannot set it.
		/// </summary>
		public double ActualSplitterWidth { 
			get { return (double)GetValue(ActualSplitterWidthProperty); }
			private set { SetValue(ActualSplitterWidthPropertyKey, value); } 
		}
		#endregion
		#region ChartWidth
		/// <summary>
		/// Chart width, extent and offset follow the same read-only key pattern, so only this class
		/// assigns them.
		/// </summary>
		public double ChartWidth { 
			get { return (double)GetValue(ChartWidthProperty); }
			private set { SetValue(ChartWidthPropertyKey, value); } 
		}
		#endregion
		#region ChartExtent
		/// <summary>
		/// Read-only value, written only through ChartExtentPropertyKey.
		/// </summary>
		public double ChartExtent { 
			get { return (double)GetValue(ChartExtentProperty); }
			private set { SetValue(ChartExtentPropertyKey, value); } 
		}
		#endregion
		#region ChartOffset
		/// <summary>
		/// Read-only value, written only through ChartOffsetPropertyKey.
		/// </summary>
		public double ChartOffset  { 
			get { return (double)GetValue(ChartOffsetProperty); }
			private set { SetValue(ChartOffsetPropertyKey, value); } 
		}
		#endregion
		#region #taskcontentpos
		/// <summary>
		/// Enum-typed setting, grouped with the task content indent, template and selector below.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TaskContentPosition"),
		Category("Appearance ")]
		public TaskContentPosition TaskContentPosition {
			get { return (TaskContentPosition)GetValue(TaskContentPositionProperty); }
			set { SetValue(TaskContentPositionProperty, value); }
		}
		#endregion
		#region #taskcontentindent
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TaskContentIndent"),
		Category("Appearance ")]
		public double TaskContentIndent {
			get { return (double)GetValue(TaskContentIndentProperty); }
			set { SetValue(TaskContentIndentProperty, value); }
		}
		#endregion
		#region #taskcontenttemplate
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TaskContentTemplate"),
		Category("Appearance ")]
		public DataTemplate TaskContentTemplate {
			get { return (DataTemplate)GetValue(TaskContentTemplateProperty); }
			set { SetValue(TaskContentTemplateProperty, value); }
		}
		#endregion
		#region #taskcontenttemplateselector
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TaskContentTemplateSelector"),
		Category("Appearance ")]
		public DataTemplateSelector TaskContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(TaskContentTemplateSelectorProperty); }
			set { SetValue(TaskContentTemplateSelectorProperty, value); }
		}
		#endregion
		#region HighlightGroups
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,HighlightGroups"),
		Category("Appearance ")]
		public bool HighlightGroups {
			get { return (bool)GetValue(HighlightGroupsProperty); }
			set { SetValue(HighlightGroupsProperty, value); }
		}
		#endregion
		#region ShowBaseline
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,ShowBaseline"),
		Category("Options Behavior")]
		public bool ShowBaseline {
			get { return (bool)GetValue(ShowBaselineProperty); }
			set { SetValue(ShowBaselineProperty, value); }
		}
		#endregion
		#region #taskstyle
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TaskStyle"),
		Category("Appearance ")]
		public Style TaskStyle {
			get { return (Style)GetValue(TaskStyleProperty); }
			set { SetValue(TaskStyleProperty, value); }
		}
		#endregion
		#region #summarytaskstyle
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,SummaryTaskStyle"),
		Category("Appearance ")]
		public Style SummaryTaskStyle {
			get { return (Style)GetValue(SummaryTaskStyleProperty); }
			set { SetValue(SummaryTaskStyleProperty, value); }
		}
		#endregion
		#region #milestonestyle
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,MilestoneStyle"),
		Category("Appearance ")]
		public Style MilestoneStyle {
			get { return (Style)GetValue(MilestoneStyleProperty); }
			set { SetValue(MilestoneStyleProperty, value); }
		}
		#endregion
		#region TaskBaselineStyle
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TaskBaselineStyle"),
		Category("Appearance ")]
		public Style TaskBaselineStyle {
			get { return (Style)GetValue(TaskBaselineStyleProperty); }
			set { SetValue(TaskBaselineStyleProperty, value); }
		}
		#endregion
		#region SummaryTaskBaselineStyle
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,SummaryTaskBaselineStyle"),
		Category("Appearance ")]
		public Style SummaryTaskBaselineStyle {
			get { return (Style)GetValue(SummaryTaskBaselineStyleProperty); }
			set { SetValue(SummaryTaskBaselineStyleProperty, value); }
		}
		#endregion
		#region MilestoneBaselineStyle
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,MilestoneBaselineStyle"),
		Category("Appearance ")]
		public Style MilestoneBaselineStyle {
			get { return (Style)GetValue(MilestoneBaselineStyleProperty); }
			set { SetValue(MilestoneBaselineStyleProperty, value); }
		}
		#endregion
		#region ConnectorStyle
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,ConnectorStyle"),
		Category("Appearance ")]
		public Style ConnectorStyle {
			get { return (Style)GetValue(ConnectorStyleProperty); }
			set { SetValue(ConnectorStyleProperty, value); }
		}
		#endregion
		#region ResourceStyle
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,ResourceStyle"),
		Category("Appearance ")]
		public Style ResourceStyle {
			get { return (Style)GetValue(ResourceStyleProperty); }
			set { SetValue(ResourceStyleProperty, value); }
		}
		#endregion
		#region UseResourcesAsTaskContent
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,UseResourcesAsTaskContent"),
		Category("Appearance ")]
		public bool? UseResourcesAsTaskContent {
			get { return (bool?)GetValue(UseResourcesAsTaskContentProperty); }
			set { SetValue(UseResourcesAsTaskContentProperty, value); }
		}
		#endregion
		#region ResourcePalette
		/// <summary>
		/// Browsable(false) hides the palette from property grids, and EditorBrowsable(Never) hides
		/// it from code completion. It stays public and settable.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public GanttResourcePalette ResourcePalette {
			get { return (GanttResourcePalette)GetValue(ResourcePaletteProperty); }
			set { SetValue(ResourcePaletteProperty, value); }
		}
		#endregion
		#region NonworkingDayDisplayMode
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,NonworkingDayDisplayMode"),
		Category("Work Intervals")]
		public TimeIntervalDisplayMode NonworkingDayDisplayMode {
			get { return (TimeIntervalDisplayMode)GetValue(NonworkingDayDisplayModeProperty); }
			set { SetValue(NonworkingDayDisplayModeProperty, value); }
		}
		#endregion
		#region NonworkingTimeDisplayMode
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,NonworkingTimeDisplayMode"),
		Category("Work Intervals")]
		public TimeIntervalDisplayMode NonworkingTimeDisplayMode {
			get { return (TimeIntervalDisplayMode)GetValue(NonworkingTimeDisplayModeProperty); }
			set { SetValue(NonworkingTimeDisplayModeProperty, value); }
		}
		#endregion
		#region WorkdayRulesSource
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,WorkdayRulesSource"),
		Category("Work Intervals")]
		public System.Collections.IEnumerable WorkdayRulesSource {
			get { return (System.Collections.IEnumerable)GetValue(WorkdayRulesSourceProperty); }
			set { SetValue(WorkdayRulesSourceProperty, value); }
		}
		#endregion
		#region WorkdayRuleTemplate
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,WorkdayRuleTemplate"),
		Category("Work Intervals")]
		public System.Windows.DataTemplate WorkdayRuleTemplate {
			get { return (System.Windows.DataTemplate)GetValue(WorkdayRuleTemplateProperty); }
			set { SetValue(WorkdayRuleTemplateProperty, value); }
		}
		#endregion
		#region WorkdayRuleTemplateSelector
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,WorkdayRuleTemplateSelector"),
		Category("Work Intervals")]
		public System.Windows.Controls.DataTemplateSelector WorkdayRuleTemplateSelector {
			get { return (System.Windows.Controls.DataTemplateSelector)GetValue(WorkdayRuleTemplateSelectorProperty); }
			set { SetValue(WorkdayRuleTemplateSelectorProperty, value); }
		}
		#endregion
		#region StripLinesSource
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,StripLinesSource"),
		Category("Strip Lines")]
		public System.Collections.IEnumerable StripLinesSource {
			get { return (System.Collections.IEnumerable)GetValue(StripLinesSourceProperty); }
			set { SetValue(StripLinesSourceProperty, value); }
		}
		#endregion
		#region StripLineTemplate
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,StripLineTemplate"),
		Category("Strip Lines")]
		public System.Windows.DataTemplate StripLineTemplate {
			get { return (System.Windows.DataTemplate)GetValue(StripLineTemplateProperty); }
			set { SetValue(StripLineTemplateProperty, value); }
		}
		#endregion
		#region StripLineTemplateSelector
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,StripLineTemplateSelector"),
		Category("Strip Lines")]
		public System.Windows.Controls.DataTemplateSelector StripLineTemplateSelector {
			get { return (System.Windows.Controls.DataTemplateSelector)GetValue(StripLineTemplateSelectorProperty); }
			set { SetValue(StripLineTemplateSelectorProperty, value); }
		}
		#endregion
		#region StripLineShowToolTipDelay
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,StripLineShowToolTipDelay"),
		Category("Strip Lines")]
		public int StripLineShowToolTipDelay {
			get { return (int)GetValue(StripLineShowToolTipDelayProperty); }
			set { SetValue(StripLineShowToolTipDelayProperty, value); }
		}
		#endregion
		#region WorkingTimeRulesSource
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,WorkingTimeRulesSource"),
		Category("Work Intervals")]
		public System.Collections.IEnumerable WorkingTimeRulesSource {
			get { return (System.Collections.IEnumerable)GetValue(WorkingTimeRulesSourceProperty); }
			set { SetValue(WorkingTimeRulesSourceProperty, value); }
		}
		#endregion
		#region WorkingTimeRuleTemplate
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,WorkingTimeRuleTemplate"),
		Category("Work Intervals")]
		public System.Windows.DataTemplate WorkingTimeRuleTemplate {
			get { return (System.Windows.DataTemplate)GetValue(WorkingTimeRuleTemplateProperty); }
			set { SetValue(WorkingTimeRuleTemplateProperty, value); }
		}
		#endregion
		#region WorkingTimeRuleTemplateSelector
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,WorkingTimeRuleTemplateSelector"),
		Category("Work Intervals")]
		public System.Windows.Controls.DataTemplateSelector WorkingTimeRuleTemplateSelector {
			get { return (System.Windows.Controls.DataTemplateSelector)GetValue(WorkingTimeRuleTemplateSelectorProperty); }
			set { SetValue(WorkingTimeRuleTemplateSelectorProperty, value); }
		}
		#endregion
		#region PredecessorLinksSource
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,PredecessorLinksSource"),
		Category("Data")]
		public object PredecessorLinksSource {
			get { return GetValue(PredecessorLinksSourceProperty); }
			set { SetValue(PredecessorLinksSourceProperty, value); }
		}
		#endregion
		#region ResourceLinksSource
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,ResourceLinksSource"),
		Category("Data")]
		public object ResourceLinksSource {
			get { return GetValue(ResourceLinksSourceProperty); }
			set { SetValue(ResourceLinksSourceProperty, value); }
		}
		#endregion
		#region ResourcesSource
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,ResourcesSource"),
		Category("Data")]
		public object ResourcesSource {
			get { return (object)GetValue(ResourcesSourceProperty); }
			set { SetValue(ResourcesSourceProperty, value); }
		}
		#endregion
		#region ScheduleMode
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,ScheduleMode"),
		Category("Options Behavior")]
		public ScheduleMode ScheduleMode {
			get { return (ScheduleMode)GetValue(ScheduleModeProperty); }
			set { SetValue(ScheduleModeProperty, value); }
		}
		#endregion
		#region TimescaleRulers
		/// <summary>
		/// Hidden from designers and code completion. The setter is internal and goes through
		/// TimescalesPropertyKey, so only code inside this assembly can replace the collection.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public TimescaleRulerCollection Timescales {
			get { return (TimescaleRulerCollection)GetValue(TimescalesProperty); } 
			internal set { SetValue(TimescalesPropertyKey, value); }
		}
		#endregion
		#region ActualTreeListWidth
		/// <summary>
		/// Pixel result for TreeListWidth. The private setter writes through
		/// ActualTreeListWidthPropertyKey, so it cannot be set from outside.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public double ActualTreeListWidth {
			get { return (double)GetValue(ActualTreeListWidthProperty); }
			private set { SetValue(ActualTreeListWidthPropertyKey, value); }
		}
		#endregion
		#region CriticalPathHighlightMode
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,CriticalPathHighlightMode"),
		Category("Options Behavior")]
		public CriticalPathHighlightMode CriticalPathHighlightMode {
			get { return (CriticalPathHighlightMode)GetValue(CriticalPathHighlightModeProperty); }
			set { SetValue(CriticalPathHighlightModeProperty, value); }
		}
		#endregion
		#region AllowTaskMove
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowTaskMove"),
		 Category("Editing")]
		public bool? AllowTaskMove {
			get { return (bool?)GetValue(AllowTaskMoveProperty); }
			set { SetValue(AllowTaskMoveProperty, value); }
		}
		#endregion
		#region AllowTaskFinishDateMove
        [DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowTaskFinishDateMove"),
         Category("Editing")]
        public bool? AllowTaskFinishDateMove {
            get { return (bool?)GetValue(AllowTaskFinishDateMoveProperty); }
            set { SetValue(AllowTaskFinishDateMoveProperty, value); }
        }
		#endregion
		#region AllowTaskProgressMove
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowTaskProgressMove"),
		Category("Editing")]
		public bool? AllowTaskProgressMove {
			get { return (bool?)GetValue(AllowTaskProgressMoveProperty); }
			set { SetValue(AllowTaskProgressMoveProperty, value); }
		}
		#endregion
		#region AllowEditConnectors
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowEditConnectors"),
		Category("Editing")]
		public bool? AllowEditConnectors {
			get { return (bool?)GetValue(AllowEditConnectorsProperty); }
			set { SetValue(AllowEditConnectorsProperty, value); }
		}
		#endregion

		#region AllowTaskRemove
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowTaskRemove"),
		Category("Editing")]
		public bool? AllowTaskRemove {
			get { return (bool?)GetValue(AllowTaskRemoveProperty); }
			set { SetValue(AllowTaskRemoveProperty, value); }
		}
		#endregion

	}
}
