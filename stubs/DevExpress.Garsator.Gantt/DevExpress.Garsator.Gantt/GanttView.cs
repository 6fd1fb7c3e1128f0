// Stand-in for the members of the gantt view that no file of the part declares (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Gantt.Native;
namespace DevExpress.Garsator.Gantt {
    public partial class GanttView {
        internal object PropertyChangedNotificationImplementor { get; }
        internal object TaskStartDate { get; }
        internal object TaskFinishDate { get; }
        internal Func<DateTime, DateTime, TimeSpan> TaskDuration { get; }
        internal object TaskProgress { get; }
        internal object TaskName { get; }
        internal object TaskBaselineStartDate { get; }
        internal object TaskBaselineFinishDate { get; }
        internal object TaskBaselineDuration { get; }
        internal object TaskResourceLinksSelector { get; }
        internal IPredecessorLinksSelector ActualPredecessorLinksSelector { get; }
        internal IResourceLinksSelector ActualResourceLinksSelector { get; }
        internal int TotalNodesCount { get; }
        IEnumerable<IMappingData<TaskMappingsChange>> hierarchicalTaskMappings;
        IEnumerable<IMappingData<TaskMappingsChange>> selfReferenceTaskMappings;
        void InitializeTaskMappings() { }
        void InitializePredecessorLinkMappings() { }
        void InitializeResourceMappings() { }
        void InitializeResourceLinkMappings() { }
        void UpdateMappings(IEnumerable<IMappingData<TaskMappingsChange>> mappings) { }
        void UpdatePredecessorLinkMappings(Func<GanttPredecessorLinkMappings, bool> filter) { }
        void UpdateResourceLinkMappings(Func<GanttResourceLinkMappings, bool> filter) { }
        IEnumerable<IMappingData<TaskMappingsChange>> GetTaskMappingsChangedCore(IEnumerable<IMappingData<TaskMappingsChange>> mappings, Action<IEnumerable<IMappingData<TaskMappingsChange>>> update) { return default; }
        IEnumerable<IMappingData<PredecessorLinkMappingsChange>> GetPredecessorLinkMappingsChangedCore(GanttPredecessorLinkMappings mappings, Action<GanttPredecessorLinkMappings> update) { return default; }
        IEnumerable<IMappingData<ResourceLinkMappingsChange>> GetResourceLinkMappingsChangedCore(GanttResourceLinkMappings mappings, Action<GanttResourceLinkMappings> update) { return default; }
        void rollback() { }
        static Option<DependencyObject> SkipElementOnHitTest(GanttView view, MouseButtonEventArgs e) { return default; }
        void OnMappingChanged() { }
        void OnPredecessorLinkMappingsChanged(GanttPredecessorLinkMappings oldValue, GanttPredecessorLinkMappings newValue) { }
        void OnResourceLinkMappingsChanged(GanttResourceLinkMappings oldValue, GanttResourceLinkMappings newValue) { }
        void OnResourceMappingsChanged(GanttResourceMappings oldValue, GanttResourceMappings newValue) { }
        void LinkSelectorSourceChanged() { }
        void UpdateDurationCalculatorAndDurations() { }
        void UpdateActualUseResourcesAsTaskContent() { }
        void UpdateInvalidConnectors() { }
        bool InvalidConnectorsInvalidated() { return default; }
        void UpdateAllMappingsOnTreeDerivationModeChanged() { }
        void InitializeNodeKey(GanttNode node) { }
        string ActualTaskKeyFieldName() { return default; }
        string ActualTaskParentFieldName() { return default; }
        DateTime SkipNonworkingTime(DateTime date, TimeDirection direction) { return default; }
        internal DateTime AddDuration(DateTime date, TimeSpan duration, bool skipNonworkingTime = false) { return default; }
        void OnStartDateEdited(TaskBoundsType boundsType, GanttNode node, DateTime? value) { }
        void OnFinishDateEdited(TaskBoundsType boundsType, GanttNode node, DateTime? value) { }
        void OnDurationEdited(TaskBoundsType boundsType, GanttNode node, TimeSpan value) { }
        void DeleteAndSchedule(DeleteAndScheduleActionData data, bool schedule) { }
        double DateTimeToScreenOffset(DateTime dateTime, object timescale) { return default; }
        internal Range<double> DateTimeRangeToScreenOffsets(DateTimeRange range) { return default; }
        internal DateTimeRange ActualTimelineRange { get; }
        void OnTimescaleRulerCountChanged() { }
        void UpdateActualTreeListWidth() { }
        void UpdateActualSplitterWidth() { }
        void OnGanttAreaHorizontalScrollBarVisibilityChanged() { }
        void RaiseTimescalesAutomationEvent() { }
        void PerformOperationOnPropertyScroll(Action<NavigationController> operation) { }
        void OnScrollMarginChanged() { }
        void OnScrollModeChanged() { }
        void OnActualSplitterWidthChanged() { }
        void OnUseResourcesAsTaskContentChanged() { }
        void OnResourcePaletteChanged() { }
        void OnNonworkingDayDisplayModeChanged() { }
        void OnNonworkingTimeDisplayModeChanged() { }
        void OnCriticalPathHighlightModeChanged() { }
        void OnAllowValidatePredecessorLinksChanged() { }
        internal TasksController TasksController() { return default; }
    }
}
