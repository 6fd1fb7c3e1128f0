/*
 * Provides the abstract base for scheduler views. It holds the dependency properties every view
 * shares and declares the navigation, zoom, layout and hit-testing operations each concrete view
 * must supply. Attaching takes the owner as the SchedulerControl and subscribes to its
 * property-change event; detaching undoes both. Setting IsActive to true while attached runs
 * OnIsActiveChangedCore, which publishes the view's visible intervals to the control and then
 * makes it the control's ActiveView. The static constructor registers all properties, with
 * Scheduler and VisualData read-only behind private keys.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Input;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
namespace DevExpress.Garsator.Scheduling {
    public abstract class ViewBase : SchedulerFrameworkComponent {
        public static readonly DependencyProperty SchedulerProperty;
        /// <summary>
        /// Only the private Scheduler setter uses this key, so other code can read Scheduler but
        /// only attach and detach change it.
        /// </summary>
        static readonly DependencyPropertyKey SchedulerPropertyKey;
        public static readonly DependencyProperty VisualDataProperty;
        /// <summary>
        /// Used by the protected VisualData setter, so only this class and its subclasses can
        /// assign VisualData.
        /// </summary>
        static readonly DependencyPropertyKey VisualDataPropertyKey;
        public static readonly DependencyProperty IsActiveProperty;
        public static readonly DependencyProperty CaptionProperty;
        public static readonly DependencyProperty DescriptionProperty;
        public static readonly DependencyProperty GlyphProperty;
        public static readonly DependencyProperty LargeGlyphProperty;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SchedulerViewBase SchedulerViewBase { get { return this as SchedulerViewBase; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DayViewBase DayViewBase { get { return this as DayViewBase; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DayView DayView { get { return this as DayView; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public WorkWeekView WorkWeekView { get { return this as WorkWeekView; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public WeekView WeekView { get { return this as WeekView; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MonthView MonthView { get { return this as MonthView; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TimelineView TimelineView { get { return this as TimelineView; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ListViewBase ListViewBase { get { return this as ListViewBase; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AgendaView AgendaView { get { return this as AgendaView; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ListView ListView { get { return this as ListView; } }
        /// <summary>
        /// Set in OnAttached and cleared in OnDetaching, so it is non-null only while the view is
        /// attached.
        /// </summary>
        public SchedulerControl Scheduler {
            get { return (SchedulerControl)GetValue(SchedulerProperty); }
            private set { SetValue(SchedulerPropertyKey, value); }
        }
        [Description("Gets or sets a value indicating whether the current View is active in the SchedulerControl. This is a dependency property.")]
        public bool IsActive {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }
        [Description("Gets or sets a caption for the current View's bar item. This is a dependency property.")]
        public string Caption {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
        [Description("Gets or sets a description for the current View's bar item. This is a dependency property.")]
        public string Description {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }
        [Description("Gets or sets the bar item's small icon for the current View. This is a dependency property.")]
        public ImageSource Glyph {
            get { return (ImageSource)GetValue(GlyphProperty); }
            set { SetValue(GlyphProperty, value); }
        }
        [Description("Gets or sets the bar item's large icon for the current View. This is a dependency property.")]
        public ImageSource LargeGlyph {
            get { return (ImageSource)GetValue(LargeGlyphProperty); }
            set { SetValue(LargeGlyphProperty, value); }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IViewVisualData VisualData {
            get { return (IViewVisualData)GetValue(VisualDataProperty); }
            protected set { SetValue(VisualDataPropertyKey, value); }
        }
        /// <summary>
        /// The abstract members below are the per-view behaviour; this class only calls
        /// CreateInnerVisibleIntervals and CreateVisibleIntervals itself, during activation.
        /// </summary>
        public abstract ViewType Type { get; }
        internal abstract HitInfoBuilderBase HitInfoBuilder { get; }
        internal abstract DateTimeRange VisibleInterval { get; }
        public abstract void NavigateForward();
        public abstract void NavigateBackward();
        public abstract void ZoomIn();
        public abstract void ZoomOut();
        public abstract DateTimeRange RoundSelectedInterval(DateTimeRange interval);
        public abstract void EnsureResourceVisible(ResourceItem resource);
        internal abstract void MakeAppointmentVisible(AppointmentItem appointment);
        internal abstract void RecreateVisualData();
        internal abstract bool CanZoomIn();
        internal abstract bool CanZoomOut();
        internal abstract void Update(UpdateActions actions);
        internal abstract void SetContextMenuPlacementTarget();
        internal abstract void UpdateLayoutAppointments(SchedulerChangeActions actions);
        protected abstract TimeIntervalCollection CreateInnerVisibleIntervals();
        protected abstract System.Collections.ObjectModel.ReadOnlyObservableCollection<DateTimeRange> CreateVisibleIntervals();
        /// <summary>
        /// Forwards change actions to the owning control; while detached they are dropped without
        /// error.
        /// </summary>
        internal void QueueOrRunApplyChanges(SchedulerChangeActions actions) {
            if(Scheduler != null)
                Scheduler.QueueOrRunApplyChanges(actions);
        }
        /// <summary>
        /// Only a change to true does anything. A change to false is ignored here, and so is
        /// activation while detached, which is not replayed later by OnAttached.
        /// </summary>
        protected void OnIsActiveChanged(bool oldValue, bool newValue) {
            if(newValue && Scheduler != null)
                OnIsActiveChangedCore();
        }
        protected override void OnAttached() {
            base.OnAttached();
            // The direct cast requires the owner to be a SchedulerControl; any other owner type
            // throws instead of yielding null.
            Scheduler = (SchedulerControl)Owner;
            // Must be matched by the unsubscribe in OnDetaching, or the control's event would keep
            // referencing this view after it is removed.
            Scheduler.DependencyPropertyChanged += OnSchedulerDependencyPropertyChanged;
        }
        protected override void OnDetaching() {
            // Uses Scheduler before clearing it, so OnDetaching must only run after OnAttached has
            // set it.
            Scheduler.DependencyPropertyChanged -= OnSchedulerDependencyPropertyChanged;
            // When this view is the active one, the published intervals are reset so the control does
            // not keep ranges from a view it no longer owns. VisibleIntervals gets an empty read-only
            // collection rather than null.
            if(Scheduler.ActiveView == this) {
                Scheduler.InnerVisibleIntervals = null;
                Scheduler.VisibleIntervals = new System.Collections.ObjectModel.ReadOnlyObservableCollection<DateTimeRange>(new System.Collections.ObjectModel.ObservableCollection<DateTimeRange>());
            }
            // Cleared only after the interval reset above, because that reset goes through this
            // reference.
            Scheduler = null;
            base.OnDetaching();
        }
        /// <summary>
        /// Hook for subclasses to react to the control's property changes; the base does nothing.
        /// </summary>
        protected virtual void OnSchedulerDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
        }
        /// <summary>
        /// Intervals are assigned before ActiveView, so they are already in place when the control
        /// sees the new active view. Subclasses overriding this should keep that order.
        /// </summary>
        protected virtual void OnIsActiveChangedCore() {
            Scheduler.InnerVisibleIntervals = CreateInnerVisibleIntervals();
            Scheduler.VisibleIntervals = CreateVisibleIntervals();
            Scheduler.ActiveView = this;
        }
        static ViewBase() {
            // Defaults: Scheduler, VisualData, Caption, Description, Glyph and LargeGlyph start
            // null and IsActive starts false. IsActive's change callback routes into
            // OnIsActiveChanged with the old and new values.
            DependencyPropertyRegistrator<ViewBase>.New()
                .RegisterReadOnly(d => d.Scheduler, out SchedulerPropertyKey, out SchedulerProperty, null)
                .RegisterReadOnly(d => d.VisualData, out VisualDataPropertyKey, out VisualDataProperty, null)
                .Register(d => d.IsActive, out IsActiveProperty, false, (d, oldValue, newValue) => d.OnIsActiveChanged(oldValue, newValue))
                .Register(d => d.Caption, out CaptionProperty, null)
                .Register(d => d.Description, out DescriptionProperty, null)
                .Register(d => d.Glyph, out GlyphProperty, null)
                .Register(d => d.LargeGlyph, out LargeGlyphProperty, null);
        }
    }
}
