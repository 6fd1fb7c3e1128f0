/*
 * Routes input and chart layout for a tree-list view that also draws a timeline chart beside its
 * rows. Mouse, keyboard, touch, drag-thumb, connector and strip-line events pass through
 * UpdateEditState, which replaces editState with whatever the state's matching Process method
 * returns. That state then decides whether UI updates, focused-row changes and editors are
 * allowed. Chart scrolling keeps the chart scroll bar in step with ChartOffset, ChartExtent and
 * ChartWidth. During each arrange pass, row geometry is gathered between the begin and end calls
 * and handed to GanttDataFlows as one read-only batch. The rest connects hit testing, working-time
 * duration math, drag-drop data modifiers and field mappings to helper classes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.DragDrop;
using DevExpress.Garsator.Core.DragDrop.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.Core.Native;
using DevExpress.Garsator.Grid.Hierarchy;
using DevExpress.Garsator.Grid.HitTest;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Grid.TreeList;
using DevExpress.Garsator.Gantt.Native;
using DevExpress.Mvvm.Native;
using static DevExpress.Garsator.Gantt.GanttViewHitInfo;

namespace DevExpress.Garsator.Gantt {
    public partial class GanttView : TreeListView {
        /// <summary>
        /// Passes two actions to ExecuteGanttNavigationAction: the chart's one-line-left step and
        /// the inherited horizontal wheel scroll, so the wheel can drive either area.
        /// </summary>
        protected internal override void MouseWheelLeft(int lineCount) {
            ExecuteGanttNavigationAction(() => OnLineLeft(), () => MouseScrollHorizontalByWheelGestureInternal(lineCount));
        }
        protected internal override void MouseWheelRight(int lineCount) {
            ExecuteGanttNavigationAction(() => OnLineRight(), () => MouseScrollHorizontalByWheelGestureInternal(lineCount));
        }
        /// <summary>
        /// The touch delta reaches either the chart scroll bar's offset command or the inherited
        /// touch scroll, depending on ExecuteGanttNavigationAction.
        /// </summary>
        protected internal override void TouchHorizontalOffset(double delta) {
            ExecuteGanttNavigationAction(() => ExecuteScrollCommand(ScrollBar.ScrollToHorizontalOffsetCommand, delta), () => TouchHorizontalOffsetInternal(delta));
        }
        /// <summary>
        /// Only scale.X is used, so vertical pinch movement has no effect on chart zoom.
        /// LastChartPosition serves as the zoom anchor.
        /// </summary>
        protected internal override void ProcessManipulationScaling(Vector scale) {
            ExecuteGanttNavigationAction(() => NavigationController.Zoom(scale.X, LastChartPosition), () => ProcessManipulationScalingInternal(scale));
        }
        /// <summary>
        /// Called at the start of every arrange pass, so pending navigation in the edit state is
        /// handled before rows are laid out.
        /// </summary>
        internal void ProcessNavigation() {
            UpdateEditState(x => x.ProcessNavigation());
        }
        /// <summary>
        /// Any positive offset zooms in and anything else, zero included, zooms out. For example,
        /// 120 gives ZoomIn, while -120 and 0 give ZoomOut. Both are anchored at LastChartPosition.
        /// </summary>
        void ChangeZoom(double offset) {
            if(offset > 0)
                ZoomIn(LastChartPosition);
            else
                ZoomOut(LastChartPosition);
        }
        /// <summary>
        /// The &amp;&amp; short-circuits, so the base update is not requested at all while the edit
        /// state blocks UI updates.
        /// </summary>
        internal override bool RequestUIUpdate() {
            return editState.AllowUIUpdate && base.RequestUIUpdate();
        }
        /// <summary>
        /// While navigation is blocked, the current FocusedRowHandle is returned, so the requested
        /// handle is discarded rather than applied.
        /// </summary>
        internal override int CoerceFocusedRowHandle(int newValue) {
            return editState.AllowNavigation ? base.CoerceFocusedRowHandle(newValue) : FocusedRowHandle;
        }
        internal override bool CanShowEditor(int rowHandle, ColumnBase column) {
            return editState.AllowNavigation && base.CanShowEditor(rowHandle, column);
        }
        /// <summary>
        /// All the input handlers below go through here. The new state is whatever the Process call
        /// returns, and it is written back to editState, so a transition that is not returned is
        /// lost.
        /// </summary>
        void UpdateEditState(Func<GanttViewEditState, GanttViewEditState> update) {
            editState = update(editState);
        }
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            ViewMouseMove();
        }
        /// <summary>
        /// The edit state sees the button release before the base class handles the preview event.
        /// Mouse move and key down work the other way round: base handling runs first.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e) {
            ViewMouseUp();
            base.OnPreviewMouseLeftButtonUp(e);
        }
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            ViewKeyDown(e.Key);
        }
        /// <summary>
        /// The current left button state travels with the lost-capture notice, so the edit state
        /// receives it together with the capture loss.
        /// </summary>
        protected override void OnLostMouseCapture(MouseEventArgs e) {
            base.OnLostMouseCapture(e);
            ViewLostMouseCapture(e.LeftButton);
        }
        internal void ViewKeyDown(Key key) {
            UpdateEditState(x => x.ProcessKeyDown(key));
        }
        internal void ViewMouseMove() {
            UpdateEditState(x => x.ProcessViewMouseMove());
        }
        internal void ViewMouseUp() {
            UpdateEditState(x => x.ProcessViewMouseUp());
        }
        internal void GanttRowControlMouseEnter(GanttRowControl rowControl) {
            UpdateEditState(x => x.ProcessRowControlMouseEnter(rowControl));
        }
        internal void GanttRowControlMouseLeave(GanttRowControl rowControl) {
            UpdateEditState(x => x.ProcessRowControlMouseLeave(rowControl));
        }
        internal void GanttOutputConnectorDragThumbMouseDown(OutputConnectorDragThumb thumb) {
            UpdateEditState((x => x.ProcessOutputConnectorDragThumbMouseDown(thumb)));
        }
        internal void GanttConnectorDragThumbMouseEnter(ConnectorDragThumbBase thumb) {
            UpdateEditState(x => x.ProcessConnectorDragThumbMouseEnter(thumb));
        }
        internal void GanttConnectorDragThumbMouseLeave(ConnectorDragThumbBase thumb) {
            UpdateEditState(x => x.ProcessConnectorDragThumbMouseLeave(thumb));
        }
        /// <summary>
        /// Task value editing comes as a sequence: begin with the thumb, interaction control and
        /// start value, then any number of changing calls, then finish. Only the begin call carries
        /// the thumb and control.
        /// </summary>
        internal void TaskValueBeginEdit(GanttTaskDragThumb thumb, GanttTaskInteractionControl interactionControl, double value) {
            UpdateEditState(x => x.ProcessTaskValueBeginEdit(thumb, interactionControl, value));
        }
        internal void TaskValueFinishEdit(double value) {
            UpdateEditState(x => x.ProcessTaskValueFinishEdit(value));
        }
        internal void TaskValueChanging(double value) {
            UpdateEditState(x => x.ProcessTaskValueChanging(value));
        }
        internal void ViewLostMouseCapture(MouseButtonState leftButtonState) {
            UpdateEditState(x => x.ProcessLostMouseCapture(leftButtonState));
        }
        internal void ConnectorMouseEnter(GanttConnector connector) {
            UpdateEditState(x => x.ProcessConnectorMouseEnter(connector));
        }
        internal void ConnectorMouseLeave(GanttConnector connector) {
            UpdateEditState(x => x.ProcessConnectorMouseLeave(connector));
        }
        internal void GanttFakeOutputConnectorDragThumbShown(OutputConnectorDragThumb thumb, GanttConnector connector) {
            UpdateEditState((x => x.ProcessFakeOutputConnectorDragThumbShown(thumb, connector)));
        }
        internal void StripLineMouseEnter(StripLineControl stripLine) {
            UpdateEditState((x => x.ProcessStripLineMouseEnter(stripLine)));
        }
        internal void StripLineMouseLeave(StripLineControl stripLine) {
            UpdateEditState((x => x.ProcessStripLineMouseLeave(stripLine)));
        }
        /// <summary>
        /// Does not use UpdateEditState. The Apply calls act on the current editState and nothing
        /// is assigned back. Invisible nodes are handled first, so a node that appears in both
        /// sequences ends with the visible-node treatment.
        /// </summary>
        internal void SynchronizeRowDataState(IEnumerable<GanttRowData> invisibleNodes, IEnumerable<GanttRowData> visibleNodes) {
            invisibleNodes.ForEach(x => editState.ApplyForInvisibleNode(x));
            visibleNodes.ForEach(x => editState.ApplyForVisibleNode(x));
        }
        internal GanttHeaderControl GanttHeaderControl {
            get { return ganttHeaderControl; }
            // Assigning the same instance again does nothing. A new control triggers a layout
            // property update.
            set {
                if(ganttHeaderControl == value)
                    return;
                ganttHeaderControl = value;
                UpdateLayoutProperties();
            }
        }
        /// <summary>
        /// Maximum is extent minus width because Value is the chart's left offset. For example,
        /// with extent 3000 and width 800, the range is 0 to 2200 and the viewport is 800. Once the
        /// locked block ends, ChartOffset is read back from x.Value, so any adjustment the bar made
        /// to the value carries back into the chart.
        /// </summary>
        void UpdateChartScrollBar() {
            if(ChartScrollBar == null)
                return;
            ChartScrollBar.Update((x) => {
                ScrollBarLocker.DoLockedAction(() => {
                    x.Minimum = 0;
                    x.ViewportSize = ChartWidth;
                    x.Maximum = ChartExtent - ChartWidth;
                    x.Value = ChartOffset;
                    UpdateChartScrollBarVisibility();
                });
                ChartOffset = x.Value;
            });
        }
        /// <summary>
        /// Only Maximum is refreshed here. ViewportSize and visibility are left to
        /// UpdateChartScrollBar. The layout properties are updated afterwards.
        /// </summary>
        void OnChartExtentChanged() {
            ChartScrollBar?.Update((x) => {
                x.Maximum = ChartExtent - ChartWidth;
            });
            UpdateLayoutProperties();
        }
        /// <summary>
        /// The offset is pushed into the bar first, and only then does the navigation controller
        /// learn about it.
        /// </summary>
        void OnChartOffsetChanged() {
            ChartScrollBar?.Update((x) => {
                x.Value = ChartOffset;
            });
            NavigationController.ChartOffsetChanged();
        }
        void UpdateChartScrollBarVisibility() {
            if(ChartScrollBar == null)
                return;
            ChartScrollBar.Update((x) => {
                x.Visibility = CalculateChartScrollBarVisibility();
            });
        }
        /// <summary>
        /// Disabled and Hidden both collapse the bar, and Visible always shows it. Auto shows it
        /// only when the extent exceeds the width: extent 800 and width 800 gives Collapsed, extent
        /// 801 gives Visible. Any other enum value throws ArgumentException.
        /// </summary>
        Visibility CalculateChartScrollBarVisibility() {
            switch(GanttAreaHorizontalScrollBarVisibility) {
                case ScrollBarVisibility.Disabled:
                case ScrollBarVisibility.Hidden:
                    return Visibility.Collapsed;
                case ScrollBarVisibility.Visible:
                    return Visibility.Visible;
                case ScrollBarVisibility.Auto:
                    return ChartExtent <= ChartWidth ? Visibility.Collapsed : Visibility.Visible;
            }
            throw new ArgumentException();
        }
        /// <summary>
        /// Invalidates the content of every row's chart control, so the rows redraw against the
        /// current chart offset.
        /// </summary>
        internal void UpdateGanttRowsOffset() {
            UpdateGanttRows(ganttRow => {
                ganttRow.InvalidateContent();
            });
        }
        /// <summary>
        /// Rows whose AdditionalElement is null or is not a GanttRowControl are skipped without
        /// error.
        /// </summary>
        void UpdateGanttRows(Action<GanttRowControl> action) {
            UpdateRowData(rowData => {
                var ganttRow = rowData.AdditionalElement as GanttRowControl;
                if(ganttRow != null)
                    action(ganttRow);
            }, true, true);
        }
        protected internal override void OnVerticalScrollBarWidthChanged() {
            UpdateLayoutProperties();
        }
        protected internal override FrameworkElement CreateAdditionalElement() {
            return new GanttRowControl();
        }
        /// <summary>
        /// The container is stored in ChartScrollBar, and the chart scroll methods above check it
        /// for null. Until this runs, they do nothing. The hit-test acceptor makes hits on it count
        /// as a horizontal scroll bar.
        /// </summary>
        protected internal override FrameworkElement CreateScrollBarAdditionalElement() {
            ChartScrollBar = new GanttScrollBarContainer();
            GridViewHitInfoBase.SetHitTestAcceptor(ChartScrollBar, new HorizontalScrollBarTableViewHitTestAcceptor());
            return ChartScrollBar;
        }
        /// <summary>
        /// The direct cast expects the element made by CreateAdditionalElement. Any other element
        /// type throws InvalidCastException.
        /// </summary>
        protected internal override void UpdateRowFocusWithinState(RowData rowData) {
            ((GanttRowControl)rowData.AdditionalElement).FadeSelection = rowData.FadeSelection();
        }
        internal GanttRowsPanelContainerControl GanttRowsPanelContainerControl { get; private set; }
        /// <summary>
        /// The container receives VisibleConnectors and is kept in the property, so the view can
        /// reach it later.
        /// </summary>
        protected internal override FrameworkElement CreateRowsPanelAdditionalElement() {
            return GanttRowsPanelContainerControl = new GanttRowsPanelContainerControl(VisibleConnectors);
        }
        internal GanttRowsPanelBackgroundControl GanttRowsPanelBackgroundControl { get; private set; }
        /// <summary>
        /// The stored control is what InvalidateRowsBackground redraws. That method needs this one
        /// to have run first.
        /// </summary>
        protected internal override FrameworkElement CreateRowsPanelBackgroundContainer() {
            return GanttRowsPanelBackgroundControl = new GanttRowsPanelBackgroundControl();
        }
        protected internal override FrameworkElement CreateSplitterAdditionalElement() {
            return new GanttSplitterContainerControl() { DataContext = this };
        }
        /// <summary>
        /// Assigning through the property setter triggers UpdateLayoutProperties, and the
        /// DataContext is set afterwards to HeadersData.
        /// </summary>
        protected internal override FrameworkElement CreateHeaderAdditionalElement() {
            GanttHeaderControl = new GanttHeaderControl();
            GanttHeaderControl.DataContext = HeadersData;
            return GanttHeaderControl;
        }
        /// <summary>
        /// The cast holds because CreateDataProvider below builds a GanttDataProvider.
        /// </summary>
        [Api]
        protected internal new GanttDataProvider DataProvider { get { return (GanttDataProvider)DataProviderBase; } }
        protected override TreeListDataProvider CreateDataProvider() {
            return new GanttDataProvider(this);
        }
        /// <summary>
        /// Only mapping paths that contain a dot count, and empty paths and "." are excluded. For
        /// example, "Task.Start" is kept and "Start" is dropped. The kept paths form one extra
        /// entry appended after the base entries.
        /// </summary>
        internal override IEnumerable<DataDependentEntityInfo> GetDataDependentEntityInfo() {
            var propertyNames = GanttColumnBindingSources.All.Select(x => GetMappingData(x).Path()).Where(x => !x.IsEmptyOrDot() && x.Contains('.'));
            return base.GetDataDependentEntityInfo().Concat(new DataDependentEntityInfo(propertyNames).Yield());
        }
        /// <summary>
        /// Always true, so a tree column is treated as specified even when none is set.
        /// </summary>
        internal override bool IsTreeColumnSpecified {
            get {
                return true;
            }
        }
        /// <summary>
        /// When the base finds none, the fallback is the first column at visible index 0. If no
        /// column is at that index, the result is null.
        /// </summary>
        protected internal override ColumnBase GetTreeColumn() {
            return base.GetTreeColumn() ?? ColumnsCore.Cast<ColumnBase>().FirstOrDefault(x => BaseColumn.GetVisibleIndex(x) == 0);
        }
        /// <summary>
        /// &amp;&amp; binds tighter than ||. The fallback applies only when TreeColumnFieldName is
        /// empty and the column belongs to the view's columns at visible index 0.
        /// </summary>
        protected internal override bool IsTreeColumn(ColumnBase column) {
            return base.IsTreeColumn(column) || column != null && string.IsNullOrEmpty(TreeColumnFieldName) && ColumnsCore.Contains(column) && BaseColumn.GetVisibleIndex(column) == 0;
        }
        /// <summary>
        /// Exists only between OnBeginArrangeRows and OnEndArrangeRows and is null at other times,
        /// so OnArrangeRow called outside a pass throws NullReferenceException.
        /// </summary>
        List<GanttViewportRow> ganttViewportRows;
        protected internal override void OnBeginArrangeRows() {
            ProcessNavigation();
            ganttViewportRows = new List<GanttViewportRow>();
        }
        /// <summary>
        /// The item must be a GanttRowData, since it is cast directly. Rows are collected in
        /// arrange order with their offset and height.
        /// </summary>
        protected internal override void OnArrangeRow(IItem item, double offset, double height) {
            ganttViewportRows.Add(new GanttViewportRow((GanttRowData)item, offset, height));
        }
        /// <summary>
        /// The list is wrapped read-only before being passed on, then dropped. The rows background
        /// is redrawn after the viewport is updated.
        /// </summary>
        protected internal override void OnEndArrangeRows() {
            GanttDataFlows.UpdateViewport(this, new ReadOnlyCollection<GanttViewportRow>(ganttViewportRows));
            ganttViewportRows = null;
            InvalidateRowsBackground();
        }
        internal void InvalidateRowsBackground() {
            GanttRowsPanelBackgroundControl.InvalidateVisual();
        }
        /// <summary>
        /// The content is wrapped as the right side of an Either before the node is built.
        /// </summary>
        internal override TreeListNode CreateNode(object content) {
            return new GanttNode(Either.AsRight(content));
        }
        /// <summary>
        /// A null point is passed straight to the navigation controller, which decides the zoom
        /// anchor.
        /// </summary>
        public void ZoomIn(Point? point = null) {
            NavigationController.ZoomIn(point);
        }
        public void ZoomOut(Point? point = null) {
            NavigationController.ZoomOut(point);
        }
        void OnZoomChanged(TimeSpan oldValue) {
            NavigationController.ZoomChanged(oldValue);
        }
        public void FitDataToWidth(double margin = 0) {
            NavigationController.FitDataToWidth(margin);
        }
        public void FitRangeToWidth(DateTime rangeStart, DateTime rangeEnd) {
            NavigationController.FitRangeToWidth(rangeStart, rangeEnd);
        }
        /// <summary>
        /// The base source object is computed as an argument before Match runs, so the base call
        /// happens even when SkipElementOnHitTest supplies an element. Otherwise Match returns that
        /// element or falls back to the base result.
        /// </summary>
        internal override DependencyObject GetMouseLeftButtonDownSourceObject(MouseButtonEventArgs e) {
            return SkipElementOnHitTest(this, e)
                .Match<DependencyObject>(
                    x => x,
                    base.GetMouseLeftButtonDownSourceObject(e)
                );
        }
        public GanttViewHitInfo CalcHitInfo(DependencyObject d) {
            return CalcGanttHitInfo(d, this);
        }
        public GanttViewHitInfo CalcHitInfo(Point hitTestPoint) {
            return CalcGanttHitInfo(hitTestPoint, this);
        }
        /// <summary>
        /// All three hit-info overrides route to CalcHitInfo(DependencyObject), so a
        /// GanttViewHitInfo serves each interface.
        /// </summary>
        internal override IDataViewHitInfo CalcHitInfoCore(DependencyObject source) {
            return CalcHitInfo(source);
        }
        internal override TreeListViewHitInfo CalcTreeListHitInfo(DependencyObject source) {
            return CalcHitInfo(source);
        }
        internal override ITableViewHitInfo CalcTableViewHitInfo(DependencyObject source) {
            return CalcHitInfo(source);
        }
        /// <summary>
        /// Counts only working time, leaving out holidays and non-working time.
        /// </summary>
        public TimeSpan CalculateDuration(DateTime startDate, DateTime finishDate) {
            return GanttViewDurationCalculatorActions.Duration(this, startDate, finishDate, DurationKind.WithoutHolidaysAndNonworkingTime);
        }
        /// <summary>
        /// The two date helpers mirror each other. The finish date adds a positive duration with
        /// TimeDirection.Backward, and the start date adds the negated duration from the finish
        /// with TimeDirection.Forward. Both pass true and the same duration kind.
        /// </summary>
        public DateTime CalculateFinishDate(DateTime startDate, TimeSpan duration) {
            return GanttViewDurationCalculatorActions.AddDuration(this, startDate, duration, TimeDirection.Backward, true, DurationKind.WithoutHolidaysAndNonworkingTime);
        }
        public DateTime CalculateStartDate(DateTime finishDate, TimeSpan duration) {
            return GanttViewDurationCalculatorActions.AddDuration(this, finishDate, -duration, TimeDirection.Forward, true, DurationKind.WithoutHolidaysAndNonworkingTime);
        }
        internal GanttConnectorRouter CreateRouter() {
            return new GanttConnectorRouter();
        }
        /// <summary>
        /// Self-reference mode has its own modifier. Hierarchical and unbound modes share
        /// GanttViewNodeDataModifier and differ only in the node source adapter. Any other mode
        /// throws InvalidOperationException.
        /// </summary>
        internal override IDataControlModifier CreateDataModifier(DragDropTreeDerivationMode mode) {
            switch(mode) {
                case DragDropTreeDerivationMode.SelfReference:
                    return new GanttViewSelfReferenceDataModifier(this);
                case DragDropTreeDerivationMode.Hierarchical:
                    return new GanttViewNodeDataModifier(this, new HierarchicalNodeSourceAdapter());
                case DragDropTreeDerivationMode.Unbound:
                    return new GanttViewNodeDataModifier(this, new UnboundNodeSourceAdapter());
            }
            throw new InvalidOperationException();
        }
        /// <summary>
        /// Returns empty when there is no NodesSource or when the declared tree derivation mode
        /// already matches the actual one. Otherwise it picks the hierarchical mappings for
        /// HierarchicalData and the self-reference mappings for every other mode, and the callback
        /// updates that same mapping set.
        /// </summary>
        internal IEnumerable<IMappingData<TaskMappingsChange>> GetMappingsChangedOnTreeDerivationMode() {
            if(NodesSource == null || GetTreeDerivationMode() == GetActualTreeDerivationMode())
                return Enumerable.Empty<IMappingData<TaskMappingsChange>>();
            var tasksMappings = TreeDerivationModeInternal == TreeDerivationMode.HierarchicalData ? hierarchicalTaskMappings : selfReferenceTaskMappings;
            return GetTaskMappingsChangedCore(tasksMappings, x => UpdateMappings(tasksMappings));
        }
        /// <summary>
        /// This is an iterator, so nothing runs, not even the null check, until it is enumerated.
        /// The filter limits the update to the selector's own mapping object by reference.
        /// </summary>
        internal IEnumerable<IMappingData<PredecessorLinkMappingsChange>> GetMappingsChangedOnPredecessorLinksUseSource() {
            if(ActualPredecessorLinksSelector == null)
                yield break;
            var predecessorLinkMappings = ActualPredecessorLinksSelector.PredecessorLinkMappings;
            foreach(var m in GetPredecessorLinkMappingsChangedCore(predecessorLinkMappings, x => UpdatePredecessorLinkMappings(filter: (z) => ReferenceEquals(z, predecessorLinkMappings))))
                yield return m;
        }
        internal IEnumerable<IMappingData<ResourceLinkMappingsChange>> GetMappingsChangedOnResourceLinksUseSource() {
            if(ActualResourceLinksSelector == null)
                yield break;
            var resourceLinkMappings = ActualResourceLinksSelector.ResourceLinkMappings;
            foreach(var m in GetResourceLinkMappingsChangedCore(resourceLinkMappings, x => UpdateResourceLinkMappings(filter: (z) => ReferenceEquals(z, resourceLinkMappings))))
                yield return m;
        }
        /// <summary>
        /// Initializes task, predecessor link, resource and resource link mappings, in that order.
        /// </summary>
        void InitializeMappings() {
            InitializeTaskMappings();
            InitializePredecessorLinkMappings();
            InitializeResourceMappings();
            InitializeResourceLinkMappings();
        }
        /// <summary>
        /// Each UpdateActualTask method forwards one mapping-data object to
        /// GanttDataFlows.UpdateActualMapping, which recomputes the actual mapping for that field.
        /// </summary>
        void UpdateActualTaskStartDateMapping() {
            GanttDataFlows.UpdateActualMapping(this, TaskStartDateMappingData);
        }
        /// <summary>
        /// The property reads and writes through the dependency property, so bindings, styles and
        /// XAML assignments can set the value without going through this setter.
        /// </summary>
        [Category("Options Behavior")]
        [Description("DevExpress.Garsator.Gantt.GanttView,StartDateMapping")]
        public Mapping StartDateMapping {
            get { return (Mapping)GetValue(StartDateMappingProperty); }
            set { SetValue(StartDateMappingProperty, value); }
        }
        void UpdateActualTaskFinishDateMapping() {
            GanttDataFlows.UpdateActualMapping(this, TaskFinishDateMappingData);
        }
        [Category("Options Behavior")]
        [Description("DevExpress.Garsator.Gantt.GanttView,FinishDateMapping")]
        public Mapping FinishDateMapping {
            get { return (Mapping)GetValue(FinishDateMappingProperty); }
            set { SetValue(FinishDateMappingProperty, value); }
        }
        void UpdateActualTaskDurationMapping() {
            GanttDataFlows.UpdateActualMapping(this, TaskDurationMappingData);
        }
        [Category("Options Behavior")]
        [Description("DevExpress.Garsator.Gantt.GanttView,DurationMapping")]
        public Mapping DurationMapping {
            get { return (Mapping)GetValue(DurationMappingProperty); }
            set { SetValue(DurationMappingProperty, value); }
        }
        void UpdateActualTaskProgressMapping() {
            GanttDataFlows.UpdateActualMapping(this, TaskProgressMappingData);
        }
        [Category("Options Behavior")]
        [Description("DevExpress.Garsator.Gantt.GanttView,ProgressMapping")]
        public Mapping ProgressMapping {
            get { return (Mapping)GetValue(ProgressMappingProperty); }
            set { SetValue(ProgressMappingProperty, value); }
        }
        void UpdateActualTaskNameMapping() {
            GanttDataFlows.UpdateActualMapping(this, TaskNameMappingData);
        }
        [Category("Options Behavior")]
        [Description("DevExpress.Garsator.Gantt.GanttView,NameMapping")]
        public Mapping NameMapping {
            get { return (Mapping)GetValue(NameMappingProperty); }
            set { SetValue(NameMappingProperty, value); }
        }
        void UpdateActualTaskChildNodesSelector() {
            GanttDataFlows.UpdateActualMapping(this, TaskChildNodesSelectorData);
        }
        void UpdateActualTaskKeyFieldName() {
            GanttDataFlows.UpdateActualMapping(this, TaskKeyFieldNameData);
        }
        void UpdateActualTaskParentFieldName() {
            GanttDataFlows.UpdateActualMapping(this, TaskParentFieldNameData);
        }
        void UpdateActualTaskPredecessorLinksSelector() {
            GanttDataFlows.UpdateActualMapping(this, TaskPredecessorLinksSelectorData);
        }
        [Category("Options Behavior")]
        [Description("DevExpress.Garsator.Gantt.GanttView,PredecessorLinksSelector")]
        public IPredecessorLinksSelector PredecessorLinksSelector {
            get { return (IPredecessorLinksSelector)GetValue(PredecessorLinksSelectorProperty); }
            set { SetValue(PredecessorLinksSelectorProperty, value); }
        }
    }
}
