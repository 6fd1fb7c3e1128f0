/*
 * Lays out OneMonthWeekContainersPanel children for its items, which it casts to
 * WeeksGroupViewModel, and feeds each child that item's WeekDays list as its ItemsSource. It also
 * pushes the view, the visual data, and its style, border and sizing settings down to the
 * children. Each setting is copied onto a child when the child is initialized, and a change
 * callback re-applies it to existing children through UpdateChildProperties. Scrolling is
 * delegated to a ScrollPanelAggregatorManager. Whenever its horizontal or vertical info updates,
 * the panel copies the aggregated vertical extent and viewport into its own horizontal scroll info
 * and invalidates its scroll state.
 */
using System.Collections;
using System.Windows;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.Panels;

namespace DevExpress.Garsator.Scheduling.Internal {
    public class OneMonthGroupsPanel : ItemsContainerPanel<OneMonthWeekContainersPanel>, IScrollPanelAggregator, IScrollPanel {
        public static readonly DependencyProperty ViewProperty;
        public static readonly DependencyProperty ItemContainerVerticalBorderThicknessProperty;
        public static readonly DependencyProperty ItemContainerHorizontalBorderThicknessProperty;
        public static readonly DependencyProperty ItemContainerAppointmentsContainerStyleProperty;
        public static readonly DependencyProperty ItemContainerDragAppointmentsContainerStyleProperty;
        public static readonly DependencyProperty ItemContainerAutoSizeProperty;
        public static readonly DependencyProperty ItemContainerMinHeightProperty;
        /// <summary>
        /// Reads an item's WeekDays list. CreateItemData hands it to each item's data object
        /// together with itemsSourcePropertyName.
        /// </summary>
        readonly System.Func<object, IList> getItemsSource;
        /// <summary>
        /// Taken from an expression with the same shape as getItemsSource, so it names the property
        /// that getItemsSource reads.
        /// </summary>
        readonly string itemsSourcePropertyName;
        readonly ScrollPanelAggregatorManager aggregator;
        static OneMonthGroupsPanel() {
            var dProp = DependencyPropertyRegistrator<OneMonthGroupsPanel>.New();
            dProp.OverrideDefaultStyleKey();
            // AutoSize is overridden to default to true for this panel.
            dProp.OverrideMetadata(AutoSizeProperty, true);
            dProp.Register(x => x.View, out ViewProperty, null, (x, oldValue, newValue) => x.OnViewChanged(oldValue, newValue));
            // Every ItemContainer* property has a change callback that writes the new value onto
            // every existing child. InitChildProperties copies the same values onto children
            // created later, so a new setting needs code in both places.
            dProp.Register(x => x.ItemContainerVerticalBorderThickness, out ItemContainerVerticalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(x => x.ItemContainerVerticalBorderThickness = (double)newValue));
            dProp.Register(x => x.ItemContainerHorizontalBorderThickness, out ItemContainerHorizontalBorderThicknessProperty, 1d, (d, oldValue, newValue) => d.UpdateChildProperties(x => x.ItemContainerHorizontalBorderThickness = (double)newValue));
            dProp.Register(x => x.ItemContainerAppointmentsContainerStyle, out ItemContainerAppointmentsContainerStyleProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.ItemContainerAppointmentsContainerStyle = newValue));
            dProp.Register(x => x.ItemContainerDragAppointmentsContainerStyle, out ItemContainerDragAppointmentsContainerStyleProperty, null, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.ItemContainerDragAppointmentsContainerStyle = newValue));
            // Two properties map to differently named child properties: ItemContainerAutoSize sets
            // the child's AutoSize, and ItemContainerMinHeight sets its ItemMinSize.
            dProp.Register(x => x.ItemContainerAutoSize, out ItemContainerAutoSizeProperty, true, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.AutoSize = newValue));
            dProp.Register(x => x.ItemContainerMinHeight, out ItemContainerMinHeightProperty, .0d, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.ItemMinSize = newValue));
        }
        public OneMonthView View {
            get { return (OneMonthView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }
        public double ItemContainerVerticalBorderThickness {
            get { return (double)GetValue(ItemContainerVerticalBorderThicknessProperty); }
            set { SetValue(ItemContainerVerticalBorderThicknessProperty, value); }
        }
        public double ItemContainerHorizontalBorderThickness {
            get { return (double)GetValue(ItemContainerHorizontalBorderThicknessProperty); }
            set { SetValue(ItemContainerHorizontalBorderThicknessProperty, value); }
        }
        public Style ItemContainerAppointmentsContainerStyle {
            get { return (Style)GetValue(ItemContainerAppointmentsContainerStyleProperty); }
            set { SetValue(ItemContainerAppointmentsContainerStyleProperty, value); }
        }
        public Style ItemContainerDragAppointmentsContainerStyle {
            get { return (Style)GetValue(ItemContainerDragAppointmentsContainerStyleProperty); }
            set { SetValue(ItemContainerDragAppointmentsContainerStyleProperty, value); }
        }
        public bool ItemContainerAutoSize {
            get { return (bool)GetValue(ItemContainerAutoSizeProperty); }
            set { SetValue(ItemContainerAutoSizeProperty, value); }
        }
        public double ItemContainerMinHeight {
            get { return (double)GetValue(ItemContainerMinHeightProperty); }
            set { SetValue(ItemContainerMinHeightProperty, value); }
        }
        public OneMonthGroupsPanel() {
            aggregator = new ScrollPanelAggregatorManager(false);
            // Horizontal and vertical aggregated updates both go to one handler, and that handler
            // recomputes only this panel's horizontal values.
            aggregator.HScrollInfo.Updated += OnChildScrollInfoUpdate;
            aggregator.VScrollInfo.Updated += OnChildScrollInfoUpdate;
            aggregator.RequireInvalidateScrollViewer += (s, e) => InvalidateScrollViewer();
            aggregator.SetParentScrollPanel(this);
            getItemsSource = x => ((WeeksGroupViewModel)x).WeekDays;
            itemsSourcePropertyName = ExpressionHelper.GetPropertyName((object x) => ((WeeksGroupViewModel)x).WeekDays);
            SizeChanged += (d, e) => { UpdateAppointmentsViewport(); };
        }
        protected override OneMonthWeekContainersPanel CreateChildCore() {
            return new OneMonthWeekContainersPanel();
        }
        protected override void InitChildProperties(OneMonthWeekContainersPanel child) {
            base.InitChildProperties(child);
            child.View = View;
            // View must already be set when a child is initialized. View.VisualData is
            // dereferenced and cast to OneMonthViewVisualDataBase, so a null View throws
            // NullReferenceException and other visual data types throw InvalidCastException.
            // VisualData is copied only here, because OnViewChanged passes on just the new View.
            child.VisualData = (OneMonthViewVisualDataBase)View.VisualData;
            child.AutoSize = ItemContainerAutoSize;
            child.ItemMinSize = ItemContainerMinHeight;
            child.ItemContainerAppointmentsContainerStyle = ItemContainerAppointmentsContainerStyle;
            child.ItemContainerDragAppointmentsContainerStyle = ItemContainerDragAppointmentsContainerStyle;
            child.ItemContainerVerticalBorderThickness = ItemContainerVerticalBorderThickness;
            child.ItemContainerHorizontalBorderThickness = ItemContainerHorizontalBorderThickness;
        }
        void OnViewChanged(ViewBase oldValue, ViewBase newValue) {
            UpdateChildProperties(x => x.View = (OneMonthView)newValue);
        }
        void UpdateAppointmentsViewport() {
        }
        protected override IItemData CreateItemData() {
            // Pairs the WeekDays accessor with its property name, so each item's data can both
            // read the list and identify it by name.
            return new ItemsContainerData(getItemsSource, itemsSourcePropertyName);
        }
        protected override ItemDataBinder CreateItemDataBinder(OneMonthWeekContainersPanel child, IItemData data) {
            // The setter lambda casts the target back to OneMonthWeekContainersPanel and assigns
            // the item's list to its ItemsSource.
            return new ItemContainerDataBinder(child, (IItemsContainerData)data, (x, v) => ((OneMonthWeekContainersPanel)x).ItemsSource = v, true);
        }
        /// <summary>
        /// Runs for both horizontal and vertical aggregated updates. Extent and viewport are
        /// refreshed first, and only then does InvalidateScrollInfo report the new values.
        /// </summary>
        void OnChildScrollInfoUpdate(object sender, System.EventArgs e) {
            CalculateHExtent();
            CalculateHViewport();
            InvalidateScrollInfo();
        }
        /// <summary>
        /// Horizontal extent and viewport are both read from the aggregator's vertical info. For
        /// example, a vertical extent of 600 and viewport of 200 become a horizontal extent of 600
        /// and viewport of 200.
        /// </summary>
        ScrollInfo GetChildrenScrollInfo() {
            return aggregator.VScrollInfo;
        }
        void CalculateHViewport() {
            // With no children the value is 0 and the aggregator is not read. CalculateHExtent
            // does the same.
            if(ChildrenCore.Count == 0) {
                HScrollInfo.Viewport = 0;
                return;
            }
            HScrollInfo.Viewport = GetChildrenScrollInfo().Viewport;
        }
        void CalculateHExtent() {
            if(ChildrenCore.Count == 0) {
                HScrollInfo.Extent = 0;
                return;
            }
            HScrollInfo.Extent = GetChildrenScrollInfo().Extent;
        }
        /// <summary>
        /// Both explicit IScrollPanelAggregator members forward to the aggregator, so callers see
        /// its scroll panels as this panel's.
        /// </summary>
        IScrollPanel IScrollPanelAggregator.ScrollPanel { get { return ((IScrollPanelAggregator)aggregator).ScrollPanel; } }
        System.Collections.Generic.IEnumerable<IScrollPanel> IScrollPanelAggregator.ScrollPanels { get { return ((IScrollPanelAggregator)aggregator).ScrollPanels; } }
    }
}
