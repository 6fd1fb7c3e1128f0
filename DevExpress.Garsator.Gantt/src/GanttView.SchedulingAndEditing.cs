/*
 * Connects the Gantt view's scheduling data to the tree-list machinery underneath it. Rule and
 * strip-line item sources are turned into collections, and durations or marked intervals are
 * refreshed when those collections change. Tree-list hooks for keys, parents and child nodes are
 * redirected to task mappings. Schedule and delete requests are queued through
 * deleteAndScheduleAction and flushed in OnUpdateUnlocked. Cell edits are snapshotted so they can
 * be rolled back, and screen points are converted to and from dates.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Utils;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Gantt.Native;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
namespace DevExpress.Garsator.Gantt {
    public partial class GanttView : TreeListView {
        /// <summary>
        /// Fills WorkdayRules from the items source, building each entry with `new WorkdayRule()`
        /// unless a template or selector applies. The collection is passed cast to
        /// ISupportInitialize, which yields null when it does not implement that interface.
        /// </summary>
        static void WorkdayRulesSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ItemsAttachedBehaviorCore<GanttView, WorkdayRule>.OnItemsSourcePropertyChanged(
               d,
               e,
               WorkdayRulesAttachedBehaviorProperty,
               WorkdayRuleTemplateProperty,
               WorkdayRuleTemplateSelectorProperty,
               null,
               owner => owner.WorkdayRules,
               _ => new WorkdayRule(),
               null,
               null,
               ((GanttView)d).WorkdayRules as ISupportInitialize,
               null,
               true,
               true,
               null,
               false);
        }
        /// <summary>
        /// Forwards template changes to the same attached behavior, so generated WorkdayRule items
        /// follow the new template.
        /// </summary>
        static void WorkdayRuleTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ItemsAttachedBehaviorCore<GanttView, WorkdayRule>.OnItemsGeneratorTemplatePropertyChanged(d, e, WorkdayRulesAttachedBehaviorProperty);
        }
        /// <summary>
        /// Mirrors the workday-rule wiring for WorkingTimeRules: the same argument order and the
        /// same ISupportInitialize cast of the target collection.
        /// </summary>
        static void WorkingTimeRulesSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ItemsAttachedBehaviorCore<GanttView, WorkingTimeRule>.OnItemsSourcePropertyChanged(
               d,
               e,
               WorkingTimeRulesAttachedBehaviorProperty,
               WorkingTimeRuleTemplateProperty,
               WorkingTimeRuleTemplateSelectorProperty,
               null,
               owner => owner.WorkingTimeRules,
               _ => new WorkingTimeRule(),
               null,
               null,
               ((GanttView)d).WorkingTimeRules as ISupportInitialize,
               null,
               true,
               true,
               null,
               false);
        }
        static void WorkingTimeRuleTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ItemsAttachedBehaviorCore<GanttView, WorkingTimeRule>.OnItemsGeneratorTemplatePropertyChanged(d, e, WorkingTimeRulesAttachedBehaviorProperty);
        }
        /// <summary>
        /// Unlike the two rule sources, this one passes null where the rules pass their collection
        /// as ISupportInitialize. It also creates the concrete StripLine type for a StripLineBase
        /// collection.
        /// </summary>
        static void StripLinesSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ItemsAttachedBehaviorCore<GanttView, StripLineBase>.OnItemsSourcePropertyChanged(
               d,
               e,
               StripLinesAttachedBehaviorProperty,
               StripLineTemplateProperty,
               StripLineTemplateSelectorProperty,
               null,
               owner => owner.StripLines,
               _ => new StripLine(),
               null,
               null,
               null,
               null,
               true,
               true,
               null,
               false);
        }
        static void StripLineTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ItemsAttachedBehaviorCore<GanttView, StripLineBase>.OnItemsGeneratorTemplatePropertyChanged(d, e, StripLinesAttachedBehaviorProperty);
        }
        /// <summary>
        /// Recomputes durations only when the new collection is non-null and not initializing.
        /// Replacing a rule collection with null, or swapping one in mid-initialization, triggers
        /// no recalculation here.
        /// </summary>
        static void RulesCollectionChanged<TCollectionItem>(DependencyObject d, DependencyPropertyChangedEventArgs e)
            where TCollectionItem : Freezable
        {
            var collection = e.NewValue as RuleCollectionBase<TCollectionItem>;
            if (collection != null && !collection.IsInitializing)
                ((GanttView)d).UpdateDurationCalculatorAndDurations();
        }
        /// <summary>
        /// Strip lines affect only the timescale's marked intervals, not task durations, so this
        /// refreshes just those intervals.
        /// </summary>
        static void OnStripLinesCollectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((GanttView)d).TimescaleController.UpdateMarkedTimeIntervals();
        }
        /// <summary>
        /// Raises PropertyChanged only when the value actually changes. It is set internally via
        /// UpdateActualUseResourcesAsTaskContent whenever the resources or resource-links source
        /// updates.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Boolean ActualUseResourcesAsTaskContent {
            get { return actualUseResourcesAsTaskContent; }
            internal set {
                if (actualUseResourcesAsTaskContent != value) {
                    actualUseResourcesAsTaskContent = value;
                    RaisePropertyChanged(nameof(ActualUseResourcesAsTaskContent));
                }
            }
        }

        /// <summary>
        /// Compares by reference, so assigning a different list with identical contents still
        /// notifies, while reassigning the same instance does not.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public IList EditableResourceLinks {
            get { return editableResourceLinks; }
            internal set {
                if (!Object.ReferenceEquals(editableResourceLinks, value)) {
                    editableResourceLinks = value;
                    RaisePropertyChanged(nameof(EditableResourceLinks));
                }
            }
        }

        void OnResourcesSourceUpdate() {
            this.UpdateActualUseResourcesAsTaskContent();
        }
        void OnResourceLinksSourceUpdate() {
            this.UpdateActualUseResourcesAsTaskContent();
        }
        /// <summary>
        /// The invalid-connector set is rebuilt only when InvalidConnectorsInvalidated reports it
        /// stale, which avoids recomputing on every predecessor-link update.
        /// </summary>
        void OnPredecessorLinksSourceUpdate() {
            if(this.InvalidConnectorsInvalidated())
                this.UpdateInvalidConnectors();
        }

        /// <summary>
        /// A routed event: handlers are stored through AddHandler and RemoveHandler with
        /// QueryAllowedTaskEditActionEvent, not in a delegate field.
        /// </summary>
        public event EventHandler<QueryAllowedTaskEditActionEventArgs> QueryAllowedTaskEditAction {
            add { AddHandler(QueryAllowedTaskEditActionEvent, value); }
            remove { RemoveHandler(QueryAllowedTaskEditActionEvent, value); }
        }
        /// <summary>
        /// An override that skips the base call suppresses the routed event for every handler.
        /// </summary>
        [Api]
        protected virtual void OnQueryAllowedTaskEditAction(QueryAllowedTaskEditActionEventArgs e) {
            this.RaiseEvent(e);
        }
        internal void RaiseQueryAllowedTaskEditAction(GanttNode node, TaskEditActions actions) {
            this.OnQueryAllowedTaskEditAction(
                new QueryAllowedTaskEditActionEventArgs(this, node, actions));
        }

        /// <summary>
        /// Both the children-property path and the selector path funnel into one update, so the
        /// actual child selector stays consistent whichever setting changed.
        /// </summary>
        protected internal override void ChildrenPropertyUpdate() {
            this.UpdateActualTaskChildNodesSelector();
        }

        protected internal override void OnChildNodesSelectorChanged() {
            this.UpdateActualTaskChildNodesSelector();
        }

        /// <summary>
        /// The tree list reads its child path and selector from TaskChildNodesSelectorData rather
        /// than its own settings.
        /// </summary>
        internal override string ActualChildNodesPath() {
            return this.TaskChildNodesSelectorData.Path;
        }
        internal override IChildNodesSelector ActualChildNodesSelector() {
            return this.TaskChildNodesSelectorData.Selector;
        }

        internal override void OnKeyFieldNameChanged(string fieldName) {
            this.UpdateActualTaskKeyFieldName();
        }
        /// <summary>
        /// Falls back to SelfKeyFieldName when the task key field name is null or empty. For
        /// example, an unmapped key yields SelfKeyFieldName, and "Id" yields "Id".
        /// </summary>
        internal override string ActualKeyFieldName() {
            if (!String.IsNullOrEmpty(this.ActualTaskKeyFieldName()))
                return this.ActualTaskKeyFieldName();

            return GanttView.SelfKeyFieldName;
        }
        internal override void OnParentFieldNameChanged(string fieldName) {
            this.UpdateActualTaskParentFieldName();
        }
        internal override string ActualParentFieldName() {
            return this.ActualTaskParentFieldName();
        }
        /// <summary>
        /// Task mappings are refreshed before the base reacts to the mode change, so the base sees
        /// the mappings for the new mode.
        /// </summary>
        internal override void OnItemsSourceModeChanged() {
            this.UpdateAllMappingsOnTreeDerivationModeChanged();
            base.OnItemsSourceModeChanged();
        }

        /// <summary>
        /// Hidden alias that simply delegates to ScheduleDependentTasks.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public void ScheduleDependentNodes(TreeListNode node) {
            ScheduleDependentTasks(node);
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public void ScheduleNode(TreeListNode node) {
            ScheduleTask(node);
        }

        /// <summary>
        /// Deletion of the focused row is routed through DeleteTask, so it joins the queued
        /// delete-and-schedule batch instead of deleting directly.
        /// </summary>
        internal override void DeleteFocusedRowCommand() {
            if(CanDeleteFocusedRow()) {
                var node = FocusedNode;
                if(node != null) DeleteTask(node);
            }
        }

        /// <summary>
        /// The lambda receives the current pending data and returns it after adding the node. If
        /// NodesToScheduleDependentNodes is null, the `?.` skips the add and the request is
        /// dropped. A node that is not a GanttNode fails the cast.
        /// </summary>
        public void ScheduleDependentTasks(TreeListNode node) {
            Guard.ArgumentNotNull(node, nameof(node));
            deleteAndScheduleAction.DoOrPostpone(data => {
                data.ScheduleData.NodesToScheduleDependentNodes?.Add((GanttNode)node);
                return data;
            });
        }
        /// <summary>
        /// Same pattern as ScheduleDependentTasks, but adds to NodesToSchedule; a null set likewise
        /// drops the request.
        /// </summary>
        public void ScheduleTask(TreeListNode node) {
            Guard.ArgumentNotNull(node, nameof(node));
            deleteAndScheduleAction.DoOrPostpone(data => {
                data.ScheduleData.NodesToSchedule?.Add((GanttNode)node);
                return data;
            });
        }
        /// <summary>
        /// Replaces the pending schedule data with ScheduleActionData.All while carrying over the
        /// nodes already queued for deletion.
        /// </summary>
        public void ScheduleAll() {
            deleteAndScheduleAction.DoOrPostpone(data => new DeleteAndScheduleActionData(
                ScheduleActionData.All,
                data.NodesToDelete));
        }
        /// <summary>
        /// Queues the node for deletion while keeping whatever schedule data is already pending.
        /// </summary>
        public void DeleteTask(TreeListNode node) {
            deleteAndScheduleAction.DoOrPostpone(data => {
                data.NodesToDelete.Add((GanttNode)node);
                return data;
            });
        }

        /// <summary>
        /// Snapshots only on the first call of an edit session. Later calls while a snapshot exists
        /// change nothing, so the snapshot holds the values from before the first cell change. For
        /// a new item row, Option Default is stored instead of node values.
        /// </summary>
        internal void BeginCurrentRowEdit(GanttNode node, bool newItemRow) {
            if(!nodeRollbackData.HasValue) {
                NavigationController.BeginEdit();
                nodeRollbackData = newItemRow ? Option<NodeRollbackData>.Default :
                    new NodeRollbackData(node.StartDate, node.FinishDate, node.Duration,
                    node.BaselineStartDate, node.BaselineFinishDate, node.BaselineDuration, node.Progress).AsOption();
            }
        }
        /// <summary>
        /// Runs under rollbackLocker. Returns true only when a snapshot existed and commitChanges
        /// returned true. The snapshot is cleared and navigation editing ended before committing;
        /// when the commit returns false, rollback is invoked.
        /// </summary>
        internal bool EndCurrentRowEdit(Func<bool> commitChanges) {
            return rollbackLocker.DoIfNotLocked(() => {
                if(nodeRollbackData.HasValue) {
                    nodeRollbackData = Option<NodeRollbackData>.Empty;
                    NavigationController.EndEdit();
                    if(commitChanges())
                        return true;
                    rollback();
                }
                return false;
            }, commitChanges);
        }

        /// <summary>
        /// Each edit first opens a session, so the pre-edit values are saved before the node is
        /// modified.
        /// </summary>
        internal override void RaiseCellValueChanged(Int32 rowHandle, ColumnBase columnBase, Object newValue, Object oldValue) {
            var setRollBackData = rowHandle == DevExpress.Data.DataControllerBase.NewItemRowHandle;
            var column = (GanttColumn)columnBase;
            var node = (GanttNode)GetNodeByRowHandle(rowHandle);
            BeginCurrentRowEdit(node, setRollBackData);
            switch(column.BindTo) {
                // Progress needs no bound recalculation here; it falls straight through to the
                // base call.
                case GanttColumnBindingSource.Progress:
                    break;
                case GanttColumnBindingSource.StartDate:
                    // Writes the value to the node first, then lets OnStartDateEdited react with
                    // the already-updated node.
                    var startDateTime = newValue.ToDateTime();
                    node.StartDate = startDateTime;
                    this.OnStartDateEdited(TaskBoundsType.Actual, node, startDateTime);
                    break;
                case GanttColumnBindingSource.FinishDate:
                    var finishDateTime = newValue.ToDateTime();
                    node.FinishDate = finishDateTime;
                    this.OnFinishDateEdited(TaskBoundsType.Actual, node, finishDateTime);
                    break;
                case GanttColumnBindingSource.Duration:
                    // A null duration becomes TimeSpan.Zero through `?? default`.
                    var duration = newValue.ToTimeSpan() ?? default;
                    node.Duration = duration;
                    this.OnDurationEdited(TaskBoundsType.Actual, node, duration);
                    break;
                case GanttColumnBindingSource.BaselineStartDate:
                    var baselineStartDateTime = newValue.ToDateTime();
                    node.BaselineStartDate = baselineStartDateTime;
                    this.OnStartDateEdited(TaskBoundsType.Baseline, node, baselineStartDateTime);
                    break;
                case GanttColumnBindingSource.BaselineFinishDate:
                    var baselineFinishDateTime = newValue.ToDateTime();
                    node.BaselineFinishDate = baselineFinishDateTime;
                    this.OnFinishDateEdited(TaskBoundsType.Baseline, node, baselineFinishDateTime);
                    break;
                case GanttColumnBindingSource.BaselineDuration:
                    var baselineDuration = newValue.ToTimeSpan() ?? default;
                    node.BaselineDuration = baselineDuration;
                    this.OnDurationEdited(TaskBoundsType.Baseline, node, baselineDuration);
                    break;
                default:
                    // Non-scheduling columns have no field in NodeRollbackData, so their old
                    // values are kept here for rollback.
                    customRollbackData.Add(Tuple.Create(column, oldValue));
                    break;
            }
            base.RaiseCellValueChanged(rowHandle, columnBase, newValue, oldValue);
            // Commits immediately only for existing rows, when CommitEditingOnCellValueChanged is
            // on and no edit form is shown. New item rows and edit-form edits wait for an explicit
            // commit.
            if(rowHandle != DevExpress.Data.DataControllerBase.NewItemRowHandle && CommitEditingOnCellValueChanged && EditFormShowMode == EditFormShowMode.None)
                CommitEditing();
        }

        /// <summary>
        /// When AddNewNode supplied bounds, the new node gets that start and end plus a duration
        /// computed by TaskDuration from them. These are written as non-calculated values before
        /// base initialization; the key is assigned last.
        /// </summary>
        protected internal override void RaiseInitNewNode(TreeListNode nodeBase) {
            var node = (GanttNode)nodeBase;
            newNodeRange.DoIfHasValue(x => {
                TaskStartDateMappingData.SetNonCalculatedValue(node, x.Start);
                TaskFinishDateMappingData.SetNonCalculatedValue(node, x.End);
                TaskDurationMappingData.SetNonCalculatedValue(node, this.TaskDuration(x.Start, x.End));
            });
            base.RaiseInitNewNode(nodeBase);
            this.InitializeNodeKey(node);
        }
        /// <summary>
        /// newNodeRange is visible only during base.AddNewNode, so RaiseInitNewNode can read it.
        /// The finally block clears it even on exceptions, so later additions never inherit stale
        /// bounds.
        /// </summary>
        internal GanttNode AddNewNode(DateTimeRange bounds) {
            newNodeRange = bounds.AsOption();
            try {
                return (GanttNode)base.AddNewNode();
            }
            finally {
                newNodeRange = Option<DateTimeRange>.Empty;
            }
        }
        /// <summary>
        /// For the ResourceLinks column, the editor opens only on the new item row, on non-summary
        /// tasks, or when AllowSummaryTaskResourceLinksEdit is set. In every case, including other
        /// columns, the base still has the final say.
        /// </summary>
        internal override bool RaiseShowingEditor(int rowHanlde, ColumnBase columnBase) {
            return (((GanttColumn)columnBase).BindTo != GanttColumnBindingSource.ResourceLinks
                || rowHanlde == DevExpress.Data.DataControllerBase.NewItemRowHandle
                || ((GanttNode)GetNodeByRowHandle(rowHanlde)).TaskKind != GanttTaskKind.Summary
                || this.AllowSummaryTaskResourceLinksEdit)
                && base.RaiseShowingEditor(rowHanlde, columnBase);
        }

        /// <summary>
        /// Estimates a typical working-day length over a 21-day window. Working-time rules set each
        /// covered day's complement, which is one day minus the rule's time-line duration, or zero
        /// when WorkingTime is null. Workday rules then mark holidays. Non-holiday complements
        /// below a full day are sorted, and the element at Count/2 (the upper median for even
        /// counts) is subtracted from one day. Example: complements [14h, 16h, 16h] pick index 1,
        /// 16h, giving 8h. If no day qualifies, a full day is returned.
        /// </summary>
        [Api]
        protected internal virtual TimeSpan CalculateActualWorkdayDuration(
            IEnumerable<WorkingTimeRule> workingTimeRules,
            IEnumerable<WorkdayRule> workdayRules)
        {
            var week = new Day[21];
            foreach(WorkingTimeRule rule in workingTimeRules) {
                TimeSpan durationComplement = rule.WorkingTime.Return(x =>
                    TimeSpanExtensions.OneDay - TimeLineCalculator.CalcTimeLine(x).Duration(),
                    () => TimeSpan.Zero);
                foreach(int index in TimeLineCalculator.CoercedRecurrence(rule).DaysInPeriodHeuristic(week.Length))
                    week[index].DayDurationComplement = durationComplement;
            }
            foreach(WorkdayRule rule in workdayRules) {
                // Workday rules are applied after working-time rules, so a holiday mark never
                // erases a day's complement; the day is only excluded from the filter below.
                bool isHoliday = !rule.IsWorkday;
                foreach(int index in TimeLineCalculator.CoercedRecurrence(rule).DaysInPeriodHeuristic(week.Length))
                    week[index].IsHoliday = isHoliday;
            }

            var complements = week.Where(x => !x.IsHoliday && x.DayDurationComplement < TimeSpanExtensions.OneDay)
                                  .Select(x => x.DayDurationComplement)
                                  .ToList();
            complements.Sort();
            if(complements.Count > 0)
                return TimeSpanExtensions.OneDay - complements[complements.Count / 2];
            return TimeSpanExtensions.OneDay;
        }

        /// <summary>
        /// Builds the x-offset inside the data presenter's content, from column width, additional
        /// offset and the date's screen offset, then transforms it into this view's coordinates.
        /// DataPresenter.Content must be a Visual under this view for the cast and transform to
        /// succeed.
        /// </summary>
        public double DateTimeToPoint(DateTime dateTime) {
            var content = (Visual)this.DataPresenter.Content;
            return content.TransformToAncestor(this).Transform(new Point(ActualColumnsWidth + ActualAdditionalElementOffset + this.DateTimeToScreenOffset(dateTime, null), 0)).X;
        }
        /// <summary>
        /// Inverts DateTimeToPoint. It removes the same column and additional offsets, scales the
        /// remainder by the timescale, and adds the result to FirstVisibleDate. It returns a range
        /// because the point may fall in non-working time. A zero offset spans from skipping
        /// backward to skipping forward around the start. A negative offset ends at the computed
        /// date, and a positive offset starts there.
        /// </summary>
        public DateTimeRange PointToDateTime(double point) {
            var content = (Visual)this.DataPresenter.Content;
            var micrometers = TransformToDescendant(content).Transform(new Point(point, 0)).X - ActualColumnsWidth - ActualAdditionalElementOffset;
            var offsetSpan = TimescaleController.Scale.MultiplyExact(micrometers);
            var start = FirstVisibleDate;
            if(offsetSpan == TimeSpan.Zero)
                return new DateTimeRange(this.SkipNonworkingTime(start, TimeDirection.Backward), this.SkipNonworkingTime(start, TimeDirection.Forward));
            var offsetDate = this.AddDuration(start, offsetSpan);
            return offsetSpan <= TimeSpan.Zero
                ? new DateTimeRange(this.SkipNonworkingTime(offsetDate, TimeDirection.Backward), offsetDate)
                : new DateTimeRange(offsetDate, this.SkipNonworkingTime(offsetDate, TimeDirection.Forward));
        }

        /// <summary>
        /// The pending schedule action is read and its field cleared before invoking, so it runs at
        /// most once per unlock. Afterwards, any postponed deletes and schedules are flushed.
        /// </summary>
        internal void OnUpdateUnlocked() {
            Action onEndDataUpdateScheduleAction = this.onEndDataUpdateScheduleAction;
            this.onEndDataUpdateScheduleAction = null;
            if(onEndDataUpdateScheduleAction != null)
                onEndDataUpdateScheduleAction();
            deleteAndScheduleAction.DoIfPostponed();
        }
        /// <summary>
        /// Enqueued rather than run directly, and only when highlighting is enabled, unless force
        /// is passed.
        /// </summary>
        internal void EnqueueCriticalPathUpdate(bool force = false) {
            if(CriticalPathHighlightMode != CriticalPathHighlightMode.None || force)
                updateCriticalPathAction.EnqueueAction();
        }
        void UpdateCriticalPath() {
            DevExpress.Garsator.Gantt.Native.CriticalPath.UpdateCriticalPath(DataProvider.RootNode, CriticalPathHighlightMode, this.TotalNodesCount);
        }
        /// <summary>
        /// The schedule action is held only while updateData runs, and finally clears it. It
        /// therefore executes only if OnUpdateUnlocked is reached during updateData; otherwise it
        /// is discarded.
        /// </summary>
        internal void ScheduleOnEndDataUpdate(Action schedule, Action updateData) {
            this.onEndDataUpdateScheduleAction = schedule;
            try {
                updateData();
            }
            finally {
                this.onEndDataUpdateScheduleAction = null;
            }
        }
    }
}
