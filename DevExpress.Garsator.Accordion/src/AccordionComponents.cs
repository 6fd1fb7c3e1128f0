/*
 * Three WPF behaviors for accordion item templates: one picks a content control's foreground from
 * a set of brushes, one sets a grid column's width to indent items by nesting level, and one lets
 * an overflow control's splitter take height from a content row of a grid. Each behavior routes
 * every change of its dependency properties to one recompute method and runs that method again on
 * attach. The resize behavior binds a private ForceResize flag to the overflow control's
 * IsSplitterDragging, so the start of a drag records the combined height of two rows and each
 * later size change of the overflow control shrinks the content row by the same amount.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Accordion {
    /// <summary>
    /// Writes AssociatedObject.Foreground; while any of the four brushes is null, the control is
    /// missing, or the item is a Wrapper, nothing is written and the control keeps whatever
    /// foreground it had.
    /// </summary>
    public class AccordionItemForegroundBehavior : Behavior<ContentControl> {
        public static readonly DependencyProperty ItemDefaultForegroundProperty;
        public static readonly DependencyProperty RootItemDefaultForegroundProperty;
        public static readonly DependencyProperty TextDefaultForegroundProperty;
        public static readonly DependencyProperty ForegroundProperty;
        public static readonly DependencyProperty ItemTypeProperty;
        public static readonly DependencyProperty ContentTagProperty;

        static AccordionItemForegroundBehavior() {
            // Every property funnels into OnParameterChanged, so setting the brushes in any order
            // only takes effect once the last required one arrives; ItemType defaults to SubItem.
            DependencyPropertyRegistrator<AccordionItemForegroundBehavior>.New().Register(x => x.ItemDefaultForeground, out ItemDefaultForegroundProperty, null,
                    d => d.OnParameterChanged())
                    .Register(x => x.RootItemDefaultForeground, out RootItemDefaultForegroundProperty, null,
                    d => d.OnParameterChanged())
                    .Register(x => x.TextDefaultForeground, out TextDefaultForegroundProperty, null,
                    d => d.OnParameterChanged())
                    .Register(x => x.Foreground, out ForegroundProperty, null,
                    d => d.OnParameterChanged())
                    .Register(x => x.ItemType, out ItemTypeProperty, AccordionItemType.SubItem,
                        d => d.OnParameterChanged())
                    .Register(x => x.ContentTag, out ContentTagProperty, null,
                        d => d.OnParameterChanged());
        }
        protected override void OnAttached() {
            base.OnAttached();
            // ContentTag mirrors the control's Tag one way, so a Tag change re-runs the foreground
            // choice; SetForeground casts the Tag to Brush, so a Tag is expected to be a Brush
            // when set.
            BindingOperations.SetBinding(this, ContentTagProperty,
                new Binding("Tag") { Source = AssociatedObject, Mode = BindingMode.OneWay });
            // Property callbacks fired before attaching returned early on the null
            // AssociatedObject, so the foreground is applied once here.
            OnParameterChanged();
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            // Only the Tag binding is removed; the foreground already written to the control
            // stays.
            BindingOperations.ClearBinding(this, ContentTagProperty);
        }
        void OnParameterChanged() {
            if(AssociatedObject == null || ItemDefaultForeground == null || RootItemDefaultForeground == null || Foreground == null || TextDefaultForeground == null || ItemType == AccordionItemType.Wrapper) return;
            // SubItem uses ItemDefaultForeground, and any other type that passed the Wrapper check
            // uses RootItemDefaultForeground.
            SetForeground(ItemType == AccordionItemType.SubItem ? ItemDefaultForeground : RootItemDefaultForeground);
        }
        void SetForeground(Brush defaultForeground) {
            // Brush == compares references: if Foreground is the very object held in
            // TextDefaultForeground, the item shows its Tag brush or, without a Tag, the type
            // default; any other Foreground brush is used as is.
            AssociatedObject.Foreground = Foreground == TextDefaultForeground ? (Brush)(ContentTag ?? defaultForeground) : Foreground;
        }

        public Brush ItemDefaultForeground {
            get { return (Brush)GetValue(ItemDefaultForegroundProperty); }
            set { SetValue(ItemDefaultForegroundProperty, value); }
        }
        public Brush RootItemDefaultForeground {
            get { return (Brush)GetValue(RootItemDefaultForegroundProperty); }
            set { SetValue(RootItemDefaultForegroundProperty, value); }
        }
        public Brush TextDefaultForeground {
            get { return (Brush)GetValue(TextDefaultForegroundProperty); }
            set { SetValue(TextDefaultForegroundProperty, value); }
        }
        public Brush Foreground {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }
        public AccordionItemType ItemType {
            get { return (AccordionItemType)GetValue(ItemTypeProperty); }
            set { SetValue(ItemTypeProperty, value); }
        }
        public object ContentTag {
            get { return GetValue(ContentTagProperty); }
            set { SetValue(ContentTagProperty, value); }
        }
    }
    /// <summary>
    /// Sets the width of the associated ColumnDefinition in pixels to the indent an item gets from
    /// its level, type and touch mode.
    /// </summary>
    public class AccordionItemOffsetBehavior : Behavior<ColumnDefinition> {
        public static readonly DependencyProperty OffsetProperty;
        public static readonly DependencyProperty ItemLevelProperty;
        public static readonly DependencyProperty ItemTypeProperty;
        public static readonly DependencyProperty IsTouchEnabledProperty;
        public static readonly DependencyProperty RootItemDisplayModeProperty;
        public static readonly DependencyProperty RemoveOffsetProperty;
        static AccordionItemOffsetBehavior() {
            DependencyPropertyRegistrator<AccordionItemOffsetBehavior>.New()
                    .Register(x => x.Offset, out OffsetProperty, (double)0,
                        d => d.OnParameterChanged())
                    .Register(x => x.ItemLevel, out ItemLevelProperty, 0,
                        d => d.OnParameterChanged())
                    .Register(x => x.ItemType, out ItemTypeProperty, AccordionItemType.SubItem,
                        d => d.OnParameterChanged())
                    .Register(x => x.IsTouchEnabled, out IsTouchEnabledProperty, false,
                        d => d.OnParameterChanged())
                    .Register(x => x.RootItemDisplayMode, out RootItemDisplayModeProperty, RootItemDisplayMode.Group,
                        d => d.OnParameterChanged())
                    .Register(x => x.RemoveOffset, out RemoveOffsetProperty, false,
                        d => d.OnParameterChanged());
        }

        /// <summary>
        /// Plain property with no change callback, so changing it after attach has no effect until
        /// one of the dependency properties changes.
        /// </summary>
        public double TouchOffset { get; set; }

        public AccordionItemOffsetBehavior() {
            // Lets the behavior run in the designer as well as at run time.
            InteractionHelper.SetBehaviorInDesignMode(this, InteractionBehaviorInDesignMode.AsWellAsNotInDesignMode);
        }
        protected override void OnAttached() {
            base.OnAttached();
            DesignerProperties.SetIsInDesignMode(AssociatedObject, false);
            OnParameterChanged();
        }
        private void OnParameterChanged() {
            // GridLength(double) is a pixel width, so a computed 0 collapses the indent column
            // entirely.
            AssociatedObject.Do(x => x.Width = new GridLength(CalculateOffset(Offset, TouchOffset, IsTouchEnabled, ItemType, ItemLevel, RootItemDisplayMode, RemoveOffset)));
        }
        /// <summary>
        /// Example: offset 20, touchOffset 32, touch on, a SubItem at level 2 gives 32; a level 1
        /// item gives 0 in Group mode or when removeOffset is true, otherwise 32; level 0 and
        /// Wrapper items always give 0.
        /// </summary>
        static double CalculateOffset(double offset, double touchOffset, bool isTouchEnabled, AccordionItemType itemType, int itemLevel, RootItemDisplayMode rootItemDisplayMode, bool removeOffset) {
            double value = isTouchEnabled ? touchOffset : offset;
            if(itemType == AccordionItemType.Wrapper || itemLevel == 0 || (itemLevel == 1 && (rootItemDisplayMode == RootItemDisplayMode.Group || removeOffset)))
                return 0;
            return value;
        }

        public double Offset {
            get { return (double)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }
        public int ItemLevel {
            get { return (int)GetValue(ItemLevelProperty); }
            set { SetValue(ItemLevelProperty, value); }
        }
        public AccordionItemType ItemType {
            get { return (AccordionItemType)GetValue(ItemTypeProperty); }
            set { SetValue(ItemTypeProperty, value); }
        }
        public bool IsTouchEnabled {
            get { return (bool)GetValue(IsTouchEnabledProperty); }
            set { SetValue(IsTouchEnabledProperty, value); }
        }
        public RootItemDisplayMode RootItemDisplayMode {
            get { return (RootItemDisplayMode)GetValue(RootItemDisplayModeProperty); }
            set { SetValue(RootItemDisplayModeProperty, value); }
        }
        public bool RemoveOffset {
            get { return (bool)GetValue(RemoveOffsetProperty); }
            set { SetValue(RemoveOffsetProperty, value); }
        }
    }
    /// <summary>
    /// Lets an overflow control placed in a row of the associated grid grow during a splitter drag
    /// by taking the same height away from the row at ContentRowIndex, then gives the content row
    /// star sizing back when the drag ends.
    /// </summary>
    public class AccordionResizeBehavior : Behavior<Grid> {
        public static readonly DependencyProperty OverflowControlProperty =
            DependencyProperty.Register("OverflowControl", typeof(Control), typeof(AccordionResizeBehavior), new PropertyMetadata(null, (d, e) => ((AccordionResizeBehavior)d).OnOverflowControlChanged((Control)e.OldValue, (Control)e.NewValue)));
        /// <summary>
        /// Private flag bound to the overflow control's IsSplitterDragging; its change callback
        /// records or resets the starting height.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty ForceResizeProperty =
            DependencyProperty.Register("ForceResize", typeof(bool), typeof(AccordionResizeBehavior), new PropertyMetadata(false, (d, e) => ((AccordionResizeBehavior)d).OnForceResizeChanged()));

        /// <summary>
        /// Sum of the content and overflow row heights captured when dragging starts; reset to 0
        /// when it ends.
        /// </summary>
        private double startHeight;
        private RowDefinition contentRow;
        private RowDefinition overflowControlRow;

        public Control OverflowControl {
            get { return (Control)GetValue(OverflowControlProperty); }
            set { SetValue(OverflowControlProperty, value); }
        }
        bool ForceResize {
            get { return (bool)GetValue(ForceResizeProperty); }
            set { SetValue(ForceResizeProperty, value); }
        }
        public int ContentRowIndex { get; set; }

        protected override void OnAttached() {
            base.OnAttached();
            // Row definitions are read from the grid, so the setup waits for Initialized when the
            // grid is not ready yet.
            if(AssociatedObject.IsInitialized) {
                UpdateContentInfo();
                return;
            }
            AssociatedObject.Initialized += OnAssociatedObjectInitialized;
        }
        void OnAssociatedObjectInitialized(object sender, EventArgs e) {
            UpdateContentInfo();
        }
        void UpdateContentInfo() {
            // ContentRowIndex must be set before the grid is initialized and must be a valid index
            // into RowDefinitions, or this indexer throws.
            contentRow = AssociatedObject.RowDefinitions[ContentRowIndex];
            // Passing the same control as old and new detaches and re-attaches the handler and
            // binding, so it never ends up subscribed twice.
            OnOverflowControlChanged(OverflowControl, OverflowControl);
        }
        protected override void OnDetaching() {
            AssociatedObject.Initialized -= OnAssociatedObjectInitialized;
            OverflowControl.Do(x => x.SizeChanged -= OnOverflowControlSizeChanged);
            BindingOperations.ClearBinding(this, ForceResizeProperty);
            base.OnDetaching();
        }
        void OnOverflowControlChanged(Control oldValue, Control newValue) {
            if(oldValue != null) {
                oldValue.SizeChanged -= OnOverflowControlSizeChanged;
                BindingOperations.ClearBinding(this, ForceResizeProperty);
            }
            // Changes made before the grid is initialized, or in the designer, only detach;
            // UpdateContentInfo repeats this step once the rows exist.
            if(newValue != null && !this.IsInDesignMode() && AssociatedObject != null && AssociatedObject.IsInitialized) {
                newValue.SizeChanged += OnOverflowControlSizeChanged;
                BindingOperations.SetBinding(this, ForceResizeProperty,
                    new Binding(AccordionOverflowControl.IsSplitterDraggingProperty.Name) { Source = newValue, Mode = BindingMode.OneWay });
                // The overflow row is taken from the control's Grid.Row, so the control is
                // expected to sit in a row of this same grid.
                overflowControlRow = AssociatedObject.RowDefinitions[Grid.GetRow(newValue)];
            }
        }
        void OnOverflowControlSizeChanged(object sender, SizeChangedEventArgs e) {
            if(ForceResize && e.HeightChanged) {
                // Example: startHeight 500 and the overflow row growing to 180 give the content
                // row 320; it never drops below its MinHeight.
                contentRow.SetValue(RowDefinition.HeightProperty, new GridLength(Math.Max(contentRow.MinHeight, startHeight - overflowControlRow.ActualHeight)));
            }
        }
        void OnForceResizeChanged() {
            if(ForceResize) {
                // Recording the total lets each later size change give the content row exactly
                // what the overflow row does not take.
                startHeight = contentRow.ActualHeight + overflowControlRow.ActualHeight;
            }
            else {
                startHeight = 0;
                // After dragging ends the content row goes back to star sizing and fills whatever
                // space is left.
                contentRow.Height = new GridLength(1, GridUnitType.Star);
            }
        }
    }
}
