/*
 * Lays out one Gantt row from children tagged with the attached ItemKind: a task geometry, a
 * baseline geometry, a content element and group-highlight borders. Measure reports only a height,
 * combining child heights through a ContentLayoutStrategy chosen by ContentPosition. Arrange
 * builds a GanttItemsLayout from the node's task and baseline dates, turned into screen offsets
 * through the active GanttView, and then places each child by its kind. Setting Node moves a
 * PropertyChanged subscription so node edits remeasure the row. While HighlightGroups is on, it
 * also rebuilds the border children, reusing existing ones where it can.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Gantt.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.TreeList;
using DevExpress.Data.Utils;

namespace DevExpress.Garsator.Gantt {
    public class GanttItemPanel : Panel {
        /// <summary>
        /// Shared metadata flags: a change to any property registered with them re-runs both
        /// measure and arrange.
        /// </summary>
        static readonly FrameworkPropertyMetadataOptions invalidateTask = FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsMeasure;
        /// <summary>
        /// Set by the ActiveView metadata override in the static constructor, and null when the
        /// active view is not a GanttView. GetLengthRange passes it on to turn dates into screen
        /// offsets.
        /// </summary>
        GanttView view;
        /// <summary>
        /// Created on the first Node change and then reused, so the handler removed from the old
        /// node is the same one that was added to it.
        /// </summary>
        PropertyChangedWeakEventHandler<GanttItemPanel> propertyChangedHandler;

        public static readonly DependencyProperty ContentPositionProperty;
        public static readonly DependencyProperty ContentIndentProperty;
        public static readonly DependencyProperty FirstVisibleDateProperty;
        public static readonly DependencyProperty NodeProperty;
        public static readonly DependencyProperty HighlightGroupsProperty;
        public static readonly DependencyProperty ShowBaselineProperty;
        /// <summary>
        /// Attached to each child to tell measure and arrange what role it plays. The default None
        /// makes arrange stretch the child over the whole panel.
        /// </summary>
        public static readonly DependencyProperty ItemKindProperty;

        /// <summary>
        /// Changing ContentPosition swaps the strategy, and a new Node also re-arranges the parent.
        /// The ActiveView override only caches the view in the view field.
        /// </summary>
        static GanttItemPanel() {
            DependencyPropertyRegistrator<GanttItemPanel>.New()
                .Register(x => x.ContentPosition, out ContentPositionProperty, TaskContentPosition.Right, x => x.UpdateContentLayoutStrategy(), invalidateTask)
                .Register(x => x.ContentIndent, out ContentIndentProperty, 0.0, invalidateTask)
                .Register(x => x.FirstVisibleDate, out FirstVisibleDateProperty, default(DateTime), FrameworkPropertyMetadataOptions.AffectsArrange)
                .Register(x => x.Node, out NodeProperty, default(TreeListNode),
                    (d, o, n) => d.NodeChanged(o, n), invalidateTask | FrameworkPropertyMetadataOptions.AffectsParentArrange)
                .Register(x => x.HighlightGroups, out HighlightGroupsProperty, default(bool), (d, o, n) => d.HighlightGroupsChanged(n), invalidateTask)
                .Register(x => x.ShowBaseline, out ShowBaselineProperty, default(bool), invalidateTask)
                .RegisterAttached(x => GetItemKind(x), out ItemKindProperty, GanttItemKind.None)
                .OverrideMetadata(DataControlBase.ActiveViewProperty, (DataViewBase)null, (x, _, newValue) => x.view = newValue as GanttView,
                    FrameworkPropertyMetadataOptions.AffectsArrange);
        }
        /// <summary>
        /// Starts as the Right strategy to match ContentPosition's default, because no change
        /// callback runs for a default value.
        /// </summary>
        ContentLayoutStrategy contentLayoutStrategy = ContentLayoutStrategy.Create(TaskContentPosition.Right);
        /// <summary>
        /// Mirrors the GroupHighlight children one for one and in order. ApplyGroupBorderItems
        /// inserts and removes those children at the same indices as this list, so they occupy the
        /// start of Children.
        /// </summary>
        IList<GanttGroupBorderItem> groupBorderItemsSource = new List<GanttGroupBorderItem>();

        void UpdateContentLayoutStrategy() {
            contentLayoutStrategy = ContentLayoutStrategy.Create(ContentPosition);
        }
        /// <summary>
        /// A baseline child gets a zero measure size when the node's baseline start and finish do
        /// not form a range, which makes its DesiredSize zero. Every other child is measured
        /// unconstrained.
        /// </summary>
        Size GetMeasureSize(GanttItemKind childKind) {
            var node = ((GanttNode)Node);
            if(node != null && childKind == GanttItemKind.BaselineGeometry) {
                if(node.BaselineStartDate.MaybeRange(node.BaselineFinishDate).HasValue == false) { 
                    return new Size();
                }
            }
            return new Size(double.PositiveInfinity, double.PositiveInfinity);
        }
        /// <summary>
        /// Width is always reported as 0, since horizontal placement comes from dates at arrange
        /// time. Example with geometry 20, content 14, ContentIndent 4 and a zero-height baseline:
        /// Right gives max(20, 14) = 20, while Bottom gives 20 + 14 + 4 = 38.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize) {
            double height = 0;
            var geometryDataSize = new Size();
            foreach(UIElement child in Children) {
                var childKind = GetItemKind(child);
                child.Measure(GetMeasureSize(childKind));
                // Highlight borders are stretched over the row at arrange time, so they must not
                // add to its height.
                if(childKind != GanttItemKind.GroupHighlight) {
                    height = contentLayoutStrategy.AggregateHeight(height, child.DesiredSize.Height);
                }
                // The variable holds the Content child's size, so the indent below is added only
                // when the content has a non-zero size.
                if(childKind == GanttItemKind.Content) {
                    geometryDataSize = child.DesiredSize;
                }                
            }
            if(!geometryDataSize.IsZero()) {
                height += contentLayoutStrategy.GetVerticalContentIndent(ContentIndent);
            }
            return new Size(0, height);
        }
        public TaskContentPosition ContentPosition
        {
            get { return (TaskContentPosition)GetValue(ContentPositionProperty); }
            set { SetValue(ContentPositionProperty, value); }
        }
        public double ContentIndent
        {
            get { return (double)GetValue(ContentIndentProperty); }
            set { SetValue(ContentIndentProperty, value); }
        }
        public DateTime FirstVisibleDate
        {
            get { return (DateTime)GetValue(FirstVisibleDateProperty); }
            set { SetValue(FirstVisibleDateProperty, value); }
        }
        /// <summary>
        /// Expected to hold a GanttNode: measure, arrange and CreateGroupBorderItems cast it
        /// without checking.
        /// </summary>
        public TreeListNode Node
        {
            get { return (TreeListNode)GetValue(NodeProperty); }
            set { SetValue(NodeProperty, value); }
        }
        public bool HighlightGroups
        {
            get { return (bool)GetValue(HighlightGroupsProperty); }
            set { SetValue(HighlightGroupsProperty, value); }
        }
        public bool ShowBaseline
        {
            get { return (bool)GetValue(ShowBaselineProperty); }
            set { SetValue(ShowBaselineProperty, value); }
        }
        public static GanttItemKind GetItemKind(Visual d) { return (GanttItemKind)d.GetValue(ItemKindProperty); }
        public static void SetItemKind(Visual d, GanttItemKind value) { d.SetValue(ItemKindProperty, value); }
        /// <summary>
        /// A null node yields an empty list. Otherwise there is one item per ancestor, root first,
        /// because each one is inserted at index 0, followed by an item pairing the node with
        /// itself when it has children. Example: a node C under B under root A, with children,
        /// yields [A, B, C].
        /// </summary>
        List<GanttGroupBorderItem> CreateGroupBorderItems(TreeListNode node) {
            return node.Return(x => {
                var items = new List<GanttGroupBorderItem>();
                var taskNode = (GanttNode)x;
                var currentNode = taskNode;
                while(currentNode.ParentNode != null) {
                    currentNode = (GanttNode)currentNode.ParentNode;
                    items.Insert(0, new GanttGroupBorderItem(taskNode, currentNode));
                }
                if(x.HasChildren) {
                    items.Add(new GanttGroupBorderItem(taskNode, taskNode));
                }
                return items;
            }, () => new List<GanttGroupBorderItem>());
        }
        /// <summary>
        /// Moves the PropertyChanged subscription from the old node to the new one; after that, any
        /// property change on the node calls InvalidateMeasure.
        /// </summary>
        void NodeChanged(TreeListNode oldNode, TreeListNode newNode) {
            if(propertyChangedHandler == null) {
                propertyChangedHandler = new PropertyChangedWeakEventHandler<GanttItemPanel>(this, (o, s, e) => o.OnGanttNodePropertyChanged(s, e));
            }
            oldNode.Do(x => ((INotifyPropertyChanged)x).PropertyChanged -= propertyChangedHandler.Handler);
            newNode.Do(x => ((INotifyPropertyChanged)x).PropertyChanged += propertyChangedHandler.Handler);
            // With highlighting off the border list is left as it is, which is empty once
            // HighlightGroupsChanged has turned highlighting off.
            if(HighlightGroups)
                ApplyGroupBorderItems(CreateGroupBorderItems(newNode));
        }
        void OnGanttNodePropertyChanged(object sender, PropertyChangedEventArgs e) {
            InvalidateMeasure();
        }
        /// <summary>
        /// Turning highlighting off passes an empty list, which removes every border child.
        /// </summary>
        void HighlightGroupsChanged(bool showGroupHighlight) {
            var items = showGroupHighlight ? CreateGroupBorderItems(Node) : new List<GanttGroupBorderItem>();
            ApplyGroupBorderItems(items);
        }
        /// <summary>
        /// Reconciles in three passes. Overlapping entries are updated in place through Assign, so
        /// existing border controls keep their DataContext objects. Extra items get new controls
        /// inserted at matching indices. Surplus entries are removed from the end backwards so the
        /// remaining indices stay valid. Example: 3 existing and 2 new items give two Assign calls
        /// and then the removal of index 2.
        /// </summary>
        void ApplyGroupBorderItems(IList<GanttGroupBorderItem> items) {
            for(int i = 0; i < Math.Min(groupBorderItemsSource.Count, items.Count); i++) {
                groupBorderItemsSource[i].Assign(items[i]);
            }
            for (int i = groupBorderItemsSource.Count; i < items.Count; i++) {
                groupBorderItemsSource.Add(items[i]);
                Children.Insert(i, CreateBorderControl(items[i]));
            }
            for (int i = groupBorderItemsSource.Count - 1; i >= items.Count; i--) {
                groupBorderItemsSource.RemoveAt(i);
                Children.RemoveAt(i);
            }
        }
        /// <summary>
        /// The GroupHighlight tag makes measure skip the border's height and routes it in arrange
        /// to CalculateGroupRects through its DataContext.
        /// </summary>
        GanttGroupBorderControl CreateBorderControl(GanttGroupBorderItem item) {
            var borderControl = new GanttGroupBorderControl { DataContext = item };
            SetItemKind(borderControl, GanttItemKind.GroupHighlight);
            return borderControl;
        }
        /// <summary>
        /// A header item of an expanded node covers from the bottom of the task bar down to the row
        /// bottom, and a collapsed node gets an empty rect. The top is floored and the height
        /// ceiled. Example: bar Y 5, bar height 12.4 and row height 30 give Y 17 and height 13. Any
        /// other item spans its GroupNode's start-to-finish screen range over the full row height,
        /// or gets an empty rect when there is no range.
        /// </summary>
        Rect CalculateGroupRects(GanttGroupBorderItem item, GanttItemsLayout layout, double finalHeight) {
            if(item.IsGroupHeader) {
                if(item.Node.IsExpanded == false) return new Rect();
                var location = layout.TaskBounds.Location;
                location.Y = Math.Floor(location.Y + layout.TaskBounds.Height);
                var height = Math.Max(0, Math.Ceiling(finalHeight - location.Y));
                return new Rect(location, new Size(layout.TaskBounds.Width, height));
            }
            var lengthRange = GetLengthRange(((GanttNode)item.GroupNode).StartDate, ((GanttNode)item.GroupNode).FinishDate, x => x);
            if(lengthRange == null) {
                return new Rect();
            }
            return new Rect(lengthRange.Value.Start, 0, lengthRange.Value.NonZeroDelta(), finalHeight);
        }
        /// <summary>
        /// Milestones round only their position and keep their width, while other bars also round
        /// their width. Without a GanttNode the bounds are returned unrounded.
        /// </summary>
        Rect RoundGeometryBounds(Rect bounds) {
            return (Node as GanttNode).Return(x => x.IsMilestone() ? bounds.RoundLocationToDpi() : bounds.RoundLocationAndWidthToDpi(), () => bounds);
        }
        /// <summary>
        /// Each kind takes its rect from the shared layout. Kind None and any unlisted kind fill
        /// the whole panel.
        /// </summary>
        Rect GetArrangeRect(UIElement child, GanttItemsLayout layout, Size finalSize) {
            switch(GetItemKind(child)) {
                case GanttItemKind.Content:
                    return layout.ContentBounds.RoundLocationToDpi();
                case GanttItemKind.Geometry:
                    return RoundGeometryBounds(layout.TaskBounds);
                case GanttItemKind.BaselineGeometry:
                    return RoundGeometryBounds(layout.BaselineBounds);
                case GanttItemKind.GroupHighlight: {
                        var item = (GanttGroupBorderItem)((FrameworkElement)child).DataContext;
                        return CalculateGroupRects(item, layout, finalSize.Height).RoundToDpi();
                    }
                default:
                    return new Rect(new Point(), finalSize);
            }
        }
        /// <summary>
        /// Linq First throws when no child has the kind. CreateItemsLayout therefore needs
        /// Geometry, Content and BaselineGeometry children whenever Node is set.
        /// </summary>
        UIElement GetChild(GanttItemKind childKind) {
            return Children.Cast<UIElement>().First(x => GetItemKind(x) == childKind);
        }
        Size GetChildSize(GanttItemKind childKind) {
            return GetChild(childKind).DesiredSize;
        }
        /// <summary>
        /// Returns null when the dates do not form a range. A range that is not IsValid is
        /// collapsed to zero length at its start before it is converted to screen offsets, and
        /// correctRange then adjusts the resulting pixel range.
        /// </summary>
        Range<double>? GetLengthRange(DateTime? startDate, DateTime? finishDate, Func<Range<double>, Range<double>> correctRange) {
            var dateTimeRange = startDate.MaybeRange(finishDate);
            if(dateTimeRange == null) {
                return null;
            }
            var range = dateTimeRange.Value.IsValid ? dateTimeRange.Value : new DevExpress.Mvvm.DateTimeRange(dateTimeRange.Value.Start, dateTimeRange.Value.Start);
            return correctRange(GanttViewDurationCalculatorActions.DateTimeRangeToScreenOffsets(view, range, null));
        }
        /// <summary>
        /// Only milestone ranges change: they are inflated by half the desired width of the
        /// matching geometry child, and every other kind is returned as is.
        /// </summary>
        Range<double> CorrectRange(Range<double> range, GanttTaskKind taskKind, double geometryDesiredWidth) {
            if(taskKind != GanttTaskKind.Milestone) {
                return range;
            }
            return range.Inflate(geometryDesiredWidth / 2);
        }
        /// <summary>
        /// Task and baseline bounds are empty when their range is missing, and the baseline range
        /// is not even computed unless ShowBaseline is set. Content is placed against the task
        /// range, falls back to the baseline range, and is otherwise empty.
        /// </summary>
        GanttItemsLayout CalculateLayout(GanttNode node, 
            Func<Range<double>, Range<double>> correctTaskRange, Func<Range<double>, Range<double>> correctBaselineRange,
            Func<Range<double>, Rect> calculateTaskBounds, Func<Range<double>, Rect> calculateBaselineBounds,
            Func<Range<double>, Rect> caclulateContentBounds) {

            var taskLengthRange = GetLengthRange(node.StartDate, node.FinishDate, correctTaskRange);
            var baselineLengthRange = ShowBaseline ? GetLengthRange(node.BaselineStartDate, node.BaselineFinishDate, correctBaselineRange) : null;
            var taskBounds = taskLengthRange == null ? new Rect() : calculateTaskBounds(taskLengthRange.Value);
            var baselineBounds = baselineLengthRange == null ? new Rect() : calculateBaselineBounds(baselineLengthRange.Value);
            var contentBounds = taskLengthRange.Return(taskLengthRange_ => caclulateContentBounds(taskLengthRange_.Value),
                 () => baselineLengthRange.Return(baselineLengthRange_ => caclulateContentBounds(baselineLengthRange_.Value), () => new Rect()));
            return new GanttItemsLayout(taskBounds, baselineBounds, contentBounds);
        }
        /// <summary>
        /// Without a node, the task bounds cover the whole panel and the other bounds are empty.
        /// With a node, vertical positions come from the strategy. They use the desired height of
        /// the geometry descendant marked as a connector attachment target, and the indent counts
        /// only when the content has a size.
        /// </summary>
        GanttItemsLayout CreateItemsLayout(Size finalSize) {
            var node = (GanttNode)Node;
            if(node == null) {
                return new GanttItemsLayout(new Rect(new Point(), finalSize), new Rect(), new Rect());
            }
            var geometry = GetChild(GanttItemKind.Geometry);
            var geometrySize = geometry.DesiredSize;
            var geometryDescedantRect = LayoutHelper.FindElement((FrameworkElement)geometry, x => GanttConnector.GetIsAttachmentTarget(x)).DesiredSize;
            var geometryDataDesiredHeight = geometryDescedantRect.Height;
            var contentSize = GetChildSize(GanttItemKind.Content);
            double contentIndent = contentSize.IsZero() ? 0d : ContentIndent;
            var baselineGeometrySize = GetChildSize(GanttItemKind.BaselineGeometry);
            double geometryY = contentLayoutStrategy.CalculateVerticalGeometryLocation(contentSize, geometrySize.Height,
                geometryDataDesiredHeight, finalSize.Height, contentIndent);
            double contentY = contentLayoutStrategy.CalculateVerticalContentLocation(contentSize, geometrySize.Height, finalSize.Height, contentIndent);
            return CalculateLayout(node,
                taskRange => CorrectRange(taskRange, node.TaskKind, geometrySize.Width),
                baselineRange => CorrectRange(baselineRange, node.TaskKind, baselineGeometrySize.Width), taskRange => new Rect(contentLayoutStrategy.CalculateHorizontalGeometryLocation(taskRange), geometryY, taskRange.NonZeroDelta(), geometrySize.Height),
                baselineRange => {
                    // A non-milestone baseline aligns its bottom with the bottom of the geometry's
                    // attachment-target height, while a milestone baseline shares the geometry's
                    // top. Example: geometryY 4, target height 16 and baseline height 6 give Y 14.
                    var geometryHeight = node.IsMilestone() ? geometryY : geometryY + geometryDataDesiredHeight - baselineGeometrySize.Height;
                    return new Rect(baselineRange.Start, geometryHeight, baselineRange.NonZeroDelta(), baselineGeometrySize.Height);
                },
                lengthRange => new Rect(contentLayoutStrategy.CalculateHorizontalContentLocation(lengthRange, contentSize, contentIndent), contentY, contentSize.Width, contentSize.Height));
        }
        /// <summary>
        /// The layout is computed once per pass and each child is arranged from it. The panel
        /// reports all the space it was offered as its size.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize) {
            var layout = CreateItemsLayout(finalSize);
            foreach(UIElement child in Children) {
                child.Arrange(GetArrangeRect(child, layout, finalSize));
            }
            return finalSize;
        }
        /// <summary>
        /// Holds the three rects computed in one arrange pass. An empty Rect stands for an absent
        /// part.
        /// </summary>
        class GanttItemsLayout {
            public Rect TaskBounds { get; }
            public Rect BaselineBounds { get; }
            public Rect ContentBounds { get; }
            public GanttItemsLayout(Rect taskBounds, Rect baselineBounds, Rect contentBounds) {
                TaskBounds = taskBounds;
                BaselineBounds = baselineBounds;
                ContentBounds = contentBounds;
            }
        }
        /// <summary>
        /// Decides where content sits relative to the geometry. Geometry always starts horizontally
        /// at the range start. Subclasses decide vertical positions, how child heights combine in
        /// measure, and whether the indent adds height.
        /// </summary>
        abstract class ContentLayoutStrategy {
            public abstract double CalculateVerticalContentLocation(Size contentSize, double geometryHeight, double finalHeight, double contentIndent);
            public abstract double CalculateHorizontalContentLocation(Range<double> widthRange, Size contentSize, double contentIndent);
            public Double CalculateHorizontalGeometryLocation(Range<double> widthRange) { return widthRange.Start; }
            public abstract double CalculateVerticalGeometryLocation(Size contentSize, double geometryHeight, double geometryDataHeight, double finalHeight, double contentIndent);
            public abstract double AggregateHeight(double height1, double height2);
            public abstract double GetVerticalContentIndent(double contentIndent);
            public static ContentLayoutStrategy Create(TaskContentPosition contentPosition) {
                switch (contentPosition)
                {
                    case TaskContentPosition.Bottom:
                        return new BottomContentLayoutStrategy();
                    case TaskContentPosition.Left:
                        return new LeftContentLayoutStrategy();
                    case TaskContentPosition.Right:
                        return new RightContentLayoutStrategy();
                    case TaskContentPosition.Top:
                        return new TopContentLayoutStrategy();
                    default:
                        // Thrown for any value outside the four handled positions.
                        throw new Exception("Unknown TaskContentPosition member");
                }
            }
        }
        /// <summary>
        /// Content sits beside the bar: the row height is that of the tallest child, and the indent
        /// is horizontal, so it adds no height.
        /// </summary>
        abstract class HorizontalContentLayoutStrategy : ContentLayoutStrategy {
             /// <summary>
             /// Geometry as tall as the row or content goes to the top. Otherwise the half-gap is
             /// used if it exceeds the non-target part of the geometry, and the geometry is
             /// bottom-aligned if not. Example with height 30: geometry 20 with target 12 gives 9
             /// &gt; 8, so Y is 9, while geometry 24 with target 12 gives 9 ≤ 12, so Y is 30 - 24 =
             /// 6.
             /// </summary>
             public override double CalculateVerticalGeometryLocation(Size contentSize, double geometryHeight,  double geometryDataHeight, double finalHeight, double contentIndent) {
                var height = Math.Max(contentSize.Height, finalHeight);
                if (geometryHeight >= height) {
                    return 0;
                }
                var containerHeight = geometryHeight -  geometryDataHeight;
                var indent = (height - geometryDataHeight) / 2;
                return indent > containerHeight ? indent : height - geometryHeight;
            }
            /// <summary>
            /// Centers the content in the taller of geometry and row, or places it at the top when
            /// the content is taller. Example: row 30, geometry 20 and content 14 give (30 - 14) /
            /// 2 = 8.
            /// </summary>
            public override double CalculateVerticalContentLocation(Size contentSize, double geometryHeight,  double finalHeight, double contentIndent) {
                var height = Math.Max(geometryHeight, finalHeight);                
                return contentSize.Height >= height ? 0 : (height - contentSize.Height) / 2;
            }
            public override double GetVerticalContentIndent(double contentIndent) {
                return 0;
            }
            public override double AggregateHeight(double height1, double height2) {
                return Math.Max(height1, height2);
            }
        }
       /// <summary>
       /// Content sits above or below the bar: heights stack in measure, the indent adds height,
       /// and the content is centered horizontally on the range.
       /// </summary>
       abstract class VerticalContentLayoutStrategy : ContentLayoutStrategy {
            public override double AggregateHeight(double height1, double height2) {
                return height1 + height2;
            }
            public override double GetVerticalContentIndent(double contentIndent) {
                return contentIndent;
            }
            /// <summary>
            /// Example: a range starting at 100 with NonZeroDelta 60 and content 40 wide gives 100
            /// + (60 - 40) / 2 = 110.
            /// </summary>
            public override double CalculateHorizontalContentLocation(Range<double> widthRange, Size contentSize, double contentIndent) {
                return widthRange.Start + ((widthRange.NonZeroDelta() - contentSize.Width) / 2);
            }
        }
        /// <summary>
        /// The content's right edge lands ContentIndent before the range start. Example: start 100,
        /// content width 40 and indent 4 give 56.
        /// </summary>
        class LeftContentLayoutStrategy : HorizontalContentLayoutStrategy {
            public override double CalculateHorizontalContentLocation(Range<double> widthRange, Size contentSize, double contentIndent) {
                return widthRange.Start - contentSize.Width - contentIndent;
            }
        }
        /// <summary>
        /// Content starts at the top, and the geometry follows below it after the indent.
        /// </summary>
        class TopContentLayoutStrategy : VerticalContentLayoutStrategy {
            public override double CalculateVerticalGeometryLocation(Size contentSize, double geometryHeight, double geometryDataHeight, double finalHeight, double contentIndent) {
                return contentSize.Height + contentIndent;
            }
            public override double CalculateVerticalContentLocation(Size contentSize, double geometryHeight, double finalHeight, double contentIndent) {
                return 0;
            }
        }
        /// <summary>
        /// The content begins ContentIndent past the range end.
        /// </summary>
        class RightContentLayoutStrategy : HorizontalContentLayoutStrategy {
            public override double CalculateHorizontalContentLocation(Range<double> widthRange, Size contentSize, double contentIndent) {
                return widthRange.End + contentIndent;
            }
        }
        /// <summary>
        /// The geometry starts at the top, and the content follows below it after the indent.
        /// </summary>
        class BottomContentLayoutStrategy : VerticalContentLayoutStrategy {
            public override double CalculateVerticalGeometryLocation(Size contentSize, double geometryHeight, double geometryDataHeight, double finalHeight, double contentIndent) {
                return 0;
            }
            public override double CalculateVerticalContentLocation(Size contentSize, double geometryHeight, double finalHeight, double contentIndent) {
                return geometryHeight + contentIndent;
            }
        }
    }
}
