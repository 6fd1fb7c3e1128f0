/*
 * Serves as the abstract base for scheduler views. It registers the dependency properties that
 * control appointment display, headers, scrollbars, resource paging and time regions, and changes
 * to some of them queue scheduler change actions or recompute the effective scrollbar and
 * navigator visibilities. It turns scheduler start and limit-interval changes into recalculated
 * visible intervals, then brings the work time, cell selection and appointment selection
 * controllers in line. Subclasses supply the interval calculation, the base time scale and
 * navigation. A layout appointment cache, refreshed by UpdateLayoutAppointments for the current
 * visible intervals, feeds the visual data and the navigation buttons calculator. The class also
 * fills work-time caches through the CustomWorkTime event and picks the selected appointment or
 * cell that a context menu opens against.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraScheduler;
using GroupType = DevExpress.XtraScheduler.SchedulerGroupType;
using System.Linq.Expressions;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.XtraScheduler.Native;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling.Visual;
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.Design;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using System.Collections.ObjectModel;
using DevExpress.Garsator.Bars;
using DevExpress.Mvvm.Native;
using System.Windows.Controls.Primitives;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Scheduling.Input;
using System.Linq;
using SizeChangedEventHandler = System.Windows.SizeChangedEventHandler;
using DevExpress.Mvvm.UI;

namespace DevExpress.Garsator.Scheduling {
    /// <summary>
    /// These attributes tell designers that DateHeaderStyle targets DateHeaderControl and
    /// ResourceHeaderStyle targets ResourceHeaderControl, so style editors can offer the right
    /// target type.
    /// </summary>
    [
    StyleTypedProperty(Property = "DateHeaderStyle", StyleTargetType = typeof(DevExpress.Garsator.Scheduling.Visual.DateHeaderControl)),
    StyleTypedProperty(Property = "ResourceHeaderStyle", StyleTargetType = typeof(DevExpress.Garsator.Scheduling.Visual.ResourceHeaderControl))
    ]
    public abstract class SchedulerViewBase : ViewBase {

        #region static

        /// <summary>
        /// Registers every dependency property once for the type through the fluent registrator.
        /// Each out argument fills the matching static field, so those fields stay null until this
        /// runs. The read-only properties get private keys, so only this class can write them. The
        /// callbacks split into groups: scrollbar settings and ShowResourceNavigator recompute the
        /// actual visibilities; button and time region visibility queue change actions. The four
        /// string formats are validated on change and passed through FormatHelper coercion, so a
        /// stored format can differ from the assigned one.
        /// </summary>
        static SchedulerViewBase() {
            var dProp = DependencyPropertyRegistrator<SchedulerViewBase>.New()                
                .RegisterReadOnly(x => x.ActualHorizontalScrollBarVisibility, out ActualHorizontalScrollBarVisibilityPropertyKey, out ActualHorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto)
                .RegisterReadOnly(x => x.ActualVerticalScrollBarVisibility, out ActualVerticalScrollBarVisibilityPropertyKey, out ActualVerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto)
                .RegisterReadOnly<Visibility>(x => x.ActualResourceNavigatorVisibility, out ActualResourceNavigatorVisibilityPropertyKey, out ActualResourceNavigatorVisibilityProperty, Visibility.Visible)
                .Register(x => x.HorizontalScrollBarVisibility, out HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto, x => { x.UpdateActualScrollBarVisibilities(); })
                .Register(x => x.VerticalScrollBarVisibility, out VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto, x => { x.UpdateActualScrollBarVisibilities(); })
                .Register(x => x.ShowAppointmentStatus, out ShowAppointmentStatusProperty, true)
                .Register(x => x.ShowAppointmentInterval, out ShowAppointmentIntervalProperty, false)
                .Register(x => x.ShowAppointmentLocation, out ShowAppointmentLocationProperty, true)
                .Register(x => x.ShowAppointmentDescription, out ShowAppointmentDescriptionProperty, false)
                .Register(x => x.ShowAppointmentArrowImages, out ShowAppointmentArrowImagesProperty, false)
                .Register(x => x.ShowAppointmentRecurrenceImage, out ShowAppointmentRecurrenceImageProperty, true)
                .Register(x => x.ShowAppointmentReminderImage, out ShowAppointmentReminderImageProperty, true)
                .Register(x => x.AppointmentIntervalStringFormat, out AppointmentIntervalStringFormatProperty,
                    FormatHelper.AppointmentIntervalStringFormat,
                    (x, oldValue, newValue) => { FormatHelper.ValidateAppointmentIntervalStringFormat(newValue); },
                    (x, v) => FormatHelper.CoerceAppointmentIntervalStringFormat(v))
                .Register(x => x.AppointmentFullIntervalStringFormat, out AppointmentFullIntervalStringFormatProperty,
                    FormatHelper.AppointmentFullIntervalStringFormat,
                    (x, oldValue, newValue) => { FormatHelper.ValidateAppointmentFullIntervalStringFormat(newValue); },
                    (x, v) => FormatHelper.CoerceAppointmentFullIntervalStringFormat(v))
                .Register(x => x.AppointmentLeftArrowTextStringFormat, out AppointmentLeftArrowTextStringFormatProperty,
                    FormatHelper.AppointmentLeftArrowTextStringFormat,
                    (x, oldValue, newValue) => { FormatHelper.ValidateAppointmentLeftArrowTextStringFormat(newValue); },
                    (x, v) => FormatHelper.CoerceAppointmentLeftArrowTextStringFormat(v))
                .Register(x => x.AppointmentRightArrowTextStringFormat, out AppointmentRightArrowTextStringFormatProperty,
                    FormatHelper.AppointmentRightArrowTextStringFormat,
                    (x, oldValue, newValue) => { FormatHelper.ValidateAppointmentRightArrowTextStringFormat(newValue); },
                    (x, v) => FormatHelper.CoerceAppointmentRightArrowTextStringFormat(v))
                .Register(x => x.MoreButtonsVisibility, out MoreButtonsVisibilityProperty, MoreButtonVisibility.Auto, x => {
                    // A change here does not touch visuals directly. It hands UpdateMoreButtons to
                    // QueueOrRunApplyChanges, which decides when the scheduler applies it.
                    x.QueueOrRunApplyChanges(SchedulerChangeActions.UpdateMoreButtons);
                })
                .Register(x => x.NavigationButtonsVisibility, out NavigationButtonsVisibilityProperty, NavigationButtonVisibility.Auto, x => {
                    // The new value reaches the navigation buttons the next time
                    // CreateNavigationCommands passes NavigationButtonsVisibility to the
                    // calculator. This queued action triggers that refresh.
                    x.QueueOrRunApplyChanges(SchedulerChangeActions.UpdateNavigationButtons);
                })
                .Register(x => x.ShowDayHeaders, out ShowDayHeadersProperty, true)
                .Register(x => x.ShowResourceHeaders, out ShowResourceHeadersProperty, true)
                .Register(x => x.ShowResourceNavigator, out ShowResourceNavigatorProperty, true, x => {
                    // ShowResourceNavigator feeds ActualResourceNavigatorVisibility. It also
                    // decides whether an Auto scrollbar on the resource axis of a grouped view
                    // becomes Visible or stays Auto, so the actual values must be recomputed.
                    x.UpdateActualScrollBarVisibilities();
                })
                .Register(x => x.GroupSeparatorSize, out GroupSeparatorSizeProperty, 2.0)
                .Register(x => x.ResourcesPerPage, out ResourcesPerPageProperty, 0.0, d => d.OnResourcesPerPageChanged())
                .Register(x => x.FirstVisibleResourceIndex, out FirstVisibleResourceIndexProperty, 0.0, (x, oldValue, newValue) => {
                    // The new index is pushed into the visual data. The push is skipped when the
                    // value came from SetFirstVisibleResourceIndex, because that path already
                    // holds firstVisibleResourceIndexLocker.
                    x.OnFirstVisibleResourceIndexChanged(oldValue, newValue);
                })
                .Register(x => x.DateHeaderStyle, out DateHeaderStyleProperty)
                .Register(x => x.DateHeaderContentTemplate, out DateHeaderContentTemplateProperty)
                .Register(x => x.DateHeaderContentTemplateSelector, out DateHeaderContentTemplateSelectorProperty)
                .Register(x => x.ResourceHeaderStyle, out ResourceHeaderStyleProperty)
                .Register(x => x.ResourceHeaderContentTemplate, out ResourceHeaderContentTemplateProperty)
                .Register(x => x.ResourceHeaderContentTemplateSelector, out ResourceHeaderContentTemplateSelectorProperty)
                .Register(x => x.AppointmentsOpacityAnimation, out AppointmentsOpacityAnimationProperty)
                .Register(x => x.AppointmentsDeferredRendering, out AppointmentsDeferredRenderingProperty, false)
                .Register(x => x.AppointmentsDeferredRenderingRange, out AppointmentsDeferredRenderingRangeProperty, 7)
                .Register(x => x.IsAppointmentsOpacityAnimationEnabled, out IsAppointmentsOpacityAnimationEnabledProperty, false)
                .Register(x => x.TimeRegionVisibility, out TimeRegionVisibilityProperty, TimeRegionVisibility.Always,
                    x => x.QueueOrRunApplyChanges(SchedulerChangeActions.UpdateLayoutTimeRegions))
                .Register(x => x.TimeRegionContentTemplate, out TimeRegionContentTemplateProperty)
                .Register(x => x.TimeRegionContentTemplateSelector, out TimeRegionContentTemplateSelectorProperty);
        }
        #endregion

        #region visual properties

        /// <summary>
        /// Resolved by UpdateActualScrollBarVisibilities. It is Collapsed whenever ActualGroupType
        /// is None; otherwise it follows ShowResourceNavigator. Outside code can read it but not
        /// set it, because the setter writes through the private key.
        /// </summary>
        public Visibility ActualResourceNavigatorVisibility {
            get { return (Visibility)GetValue(ActualResourceNavigatorVisibilityProperty); }
            private set { SetValue(ActualResourceNavigatorVisibilityPropertyKey, value); }
        }

        /// <summary>
        /// The effective horizontal mode. In the timeline view it is copied unchanged from
        /// HorizontalScrollBarVisibility. In other views an Auto value is resolved from grouping
        /// and ShowResourceNavigator.
        /// </summary>
        public ScrollBarVisibility ActualHorizontalScrollBarVisibility {
            get { return (ScrollBarVisibility)GetValue(ActualHorizontalScrollBarVisibilityProperty); }
            private set { SetValue(ActualHorizontalScrollBarVisibilityPropertyKey, value); }
        }

        /// <summary>
        /// The effective vertical mode. It is coerced from VerticalScrollBarVisibility in the
        /// timeline view and copied unchanged in every other view.
        /// </summary>
        public ScrollBarVisibility ActualVerticalScrollBarVisibility {
            get { return (ScrollBarVisibility)GetValue(ActualVerticalScrollBarVisibilityProperty); }
            private set { SetValue(ActualVerticalScrollBarVisibilityPropertyKey, value); }
        }

        /// <summary>
        /// This holds only the requested mode. An Auto value is resolved into
        /// ActualHorizontalScrollBarVisibility according to view type, grouping and
        /// ShowResourceNavigator, and any change triggers that recomputation.
        /// </summary>
        [   Description("Gets or sets the horizontal scrollbar visibility mode. This is a dependency property.")
        ]
        public ScrollBarVisibility HorizontalScrollBarVisibility {
            get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); }
            set { SetValue(HorizontalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// This holds the requested vertical mode. Like the horizontal setting, a change recomputes
        /// the actual visibilities, and Auto is coerced only in the timeline view.
        /// </summary>
        [   Description("Gets or sets the vertical scrollbar visibility mode This is a dependency property.")
        ]
        public ScrollBarVisibility VerticalScrollBarVisibility {
            get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); }
            set { SetValue(VerticalScrollBarVisibilityProperty, value); }
        }

        [   Description("Gets or sets whether to display the status bar within appointments. This is a dependency property.")
        ]
        public bool ShowAppointmentStatus {
            get { return (bool)GetValue(ShowAppointmentStatusProperty); }
            set { SetValue(ShowAppointmentStatusProperty, value); }
        }

        [   Description("Gets or sets whether to display appointment's start and end date and time. This is a dependency property.")
        ]
        public bool ShowAppointmentInterval {
            get { return (bool)GetValue(ShowAppointmentIntervalProperty); }
            set { SetValue(ShowAppointmentIntervalProperty, value); }
        }

        [   Description("Gets or sets whether to display the appointment's location. This is a dependency property.")
        ]
        public bool ShowAppointmentLocation {
            get { return (bool)GetValue(ShowAppointmentLocationProperty); }
            set { SetValue(ShowAppointmentLocationProperty, value); }
        }

        [   Description("Gets or sets whether to display descriptions within appointments. This is a dependency property.")
        ]
        public bool ShowAppointmentDescription {
            get { return (bool)GetValue(ShowAppointmentDescriptionProperty); }
            set { SetValue(ShowAppointmentDescriptionProperty, value); }
        }

        [   Description("Gets or sets whether to display arrows that indicate appointments that last more than one day. This is a dependency property.")
        ]
        public bool ShowAppointmentArrowImages {
            get { return (bool)GetValue(ShowAppointmentArrowImagesProperty); }
            set { SetValue(ShowAppointmentArrowImagesProperty, value); }
        }

        [   Description("Gets or sets whether to display icons that indicate recurring appointments. This is a dependency property.")
        ]
        public bool ShowAppointmentRecurrenceImage {
            get { return (bool)GetValue(ShowAppointmentRecurrenceImageProperty); }
            set { SetValue(ShowAppointmentRecurrenceImageProperty, value); }
        }

        [   Description("Gets or sets whether to display icons that indicate appointments that have reminders. This is a dependency property.")
        ]
        public bool ShowAppointmentReminderImage {
            get { return (bool)GetValue(ShowAppointmentReminderImageProperty); }
            set { SetValue(ShowAppointmentReminderImageProperty, value); }
        }

        /// <summary>
        /// The default comes from FormatHelper. An assigned value is checked by
        /// ValidateAppointmentIntervalStringFormat and coerced by
        /// CoerceAppointmentIntervalStringFormat, so reading it back can yield the coerced form.
        /// </summary>
        [   Description("Gets or sets the format of the string displayed in appointments that indicate the interval of an appointment. This is a dependency property.")
        ]
        public string AppointmentIntervalStringFormat {
            get { return (string)GetValue(AppointmentIntervalStringFormatProperty); }
            set { SetValue(AppointmentIntervalStringFormatProperty, value); }
        }

        /// <summary>
        /// The full-interval format goes through the same FormatHelper default, validation and
        /// coercion as the short interval format, but with its own methods.
        /// </summary>
        [   Description("Gets or sets the format of the string displayed in appointments that indicate the full interval of an appointment. This is a dependency property.")
        ]
        public string AppointmentFullIntervalStringFormat {
            get { return (string)GetValue(AppointmentFullIntervalStringFormatProperty); }
            set { SetValue(AppointmentFullIntervalStringFormatProperty, value); }
        }

        /// <summary>
        /// The left-arrow text format is validated and coerced through its own FormatHelper pair.
        /// An invalid value is rejected by validation before it reaches rendering.
        /// </summary>
        [   Description("Gets or sets the format of the string displayed in appointments that do not fit in the view area. This is a dependency property.")
        ]
        public string AppointmentLeftArrowTextStringFormat {
            get { return (string)GetValue(AppointmentLeftArrowTextStringFormatProperty); }
            set { SetValue(AppointmentLeftArrowTextStringFormatProperty, value); }
        }

        /// <summary>
        /// The right-arrow text format mirrors the left-arrow format, with its own FormatHelper
        /// default, validation and coercion.
        /// </summary>
        [   Description("Gets or sets the format of the string displayed in appointments that do not fit in the view area. This is a dependency property.")
        ]
        public string AppointmentRightArrowTextStringFormat {
            get { return (string)GetValue(AppointmentRightArrowTextStringFormatProperty); }
            set { SetValue(AppointmentRightArrowTextStringFormatProperty, value); }
        }

        /// <summary>
        /// Defaults to Auto. Each change queues SchedulerChangeActions.UpdateMoreButtons instead of
        /// relaying out immediately.
        /// </summary>
        [   Description("")
        ]
        public MoreButtonVisibility MoreButtonsVisibility {
            get { return (MoreButtonVisibility)GetValue(MoreButtonsVisibilityProperty); }
            set { SetValue(MoreButtonsVisibilityProperty, value); }
        }

        /// <summary>
        /// Defaults to Auto. The value is read in CreateNavigationCommands and passed to
        /// NavigationButtonsCalculator.CreateCommands together with the appointment cache and the
        /// cached intervals.
        /// </summary>
        [   Description("Gets or sets whether to display navigation buttons. This is a dependency property.")
        ]
        public NavigationButtonVisibility NavigationButtonsVisibility {
            get { return (NavigationButtonVisibility)GetValue(NavigationButtonsVisibilityProperty); }
            set { SetValue(NavigationButtonsVisibilityProperty, value); }
        }

        [   Description("Gets or sets whether to display day headers. This is a dependency property.")
        ]
        public bool ShowDayHeaders {
            get { return (bool)GetValue(ShowDayHeadersProperty); }
            set { SetValue(ShowDayHeadersProperty, value); }
        }

        [   Description("Gets or sets whether to display resource headers. This is a dependency property.")
        ]
        public bool ShowResourceHeaders {
            get { return (bool)GetValue(ShowResourceHeadersProperty); }
            set { SetValue(ShowResourceHeadersProperty, value); }
        }

        [   Description("Gets or sets whether to display the resource navigator. This is a dependency property.")
        ]
        public bool ShowResourceNavigator {
            get { return (bool)GetValue(ShowResourceNavigatorProperty); }
            set { SetValue(ShowResourceNavigatorProperty, value); }
        }

        /// <summary>
        /// Defaults to 2.0. It is registered without a change callback, so changing it triggers no
        /// change action from this class.
        /// </summary>
        [   Description("")
        ]
        public double GroupSeparatorSize {
            get { return (double)GetValue(GroupSeparatorSizeProperty); }
            set { SetValue(GroupSeparatorSizeProperty, value); }
        }

        /// <summary>
        /// A double that defaults to 0.0. A change invalidates visual decorations, but only while
        /// the view is active and has visual data; otherwise the change is ignored here.
        /// </summary>
        [   Description("Gets or sets the maximum number of simultaneously displayed resources. This is a dependency property.")
        ]
        public double ResourcesPerPage {
            get { return (double)GetValue(ResourcesPerPageProperty); }
            set { SetValue(ResourcesPerPageProperty, value); }
        }

        /// <summary>
        /// A double that defaults to 0.0. Users and SetFirstVisibleResourceIndex both write it; the
        /// change callback forwards only user changes to the visual data.
        /// </summary>
        [   Description("")
        ]
        public double FirstVisibleResourceIndex {
            get { return (double)GetValue(FirstVisibleResourceIndexProperty); }
            set { SetValue(FirstVisibleResourceIndexProperty, value); }
        }

        [   Description("")
        ]
        public Style DateHeaderStyle {
            get { return (Style)GetValue(DateHeaderStyleProperty); }
            set { SetValue(DateHeaderStyleProperty, value); }
        }

        [   Description("")
        ]
        public DataTemplate DateHeaderContentTemplate {
            get { return (DataTemplate)GetValue(DateHeaderContentTemplateProperty); }
            set { SetValue(DateHeaderContentTemplateProperty, value); }
        }

        [   Description("")
        ]
        public DataTemplateSelector DateHeaderContentTemplateSelector {
            get { return (DataTemplateSelector)GetValue(DateHeaderContentTemplateSelectorProperty); }
            set { SetValue(DateHeaderContentTemplateSelectorProperty, value); }
        }

        [   Description("Gets or sets a style applied to resource headers within the View. This is a dependency property.")
        ]
        public Style ResourceHeaderStyle {
            get { return (Style)GetValue(ResourceHeaderStyleProperty); }
            set { SetValue(ResourceHeaderStyleProperty, value); }
        }

        [   Description("Specifies the template that defines the presentation of resource headers. This is a dependency property.")
        ]
        public DataTemplate ResourceHeaderContentTemplate {
            get { return (DataTemplate)GetValue(ResourceHeaderContentTemplateProperty); }
            set { SetValue(ResourceHeaderContentTemplateProperty, value); }
        }

        [   Description("Specifies the object that chooses a resource header template based on custom logic. This is a dependency property.")
        ]
        public DataTemplateSelector ResourceHeaderContentTemplateSelector {
            get { return (DataTemplateSelector)GetValue(ResourceHeaderContentTemplateSelectorProperty); }
            set { SetValue(ResourceHeaderContentTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Registered with no default value, so it is null until assigned.
        /// </summary>
        [   Description("")
        ]
        public DoubleAnimation AppointmentsOpacityAnimation {
            get { return (DoubleAnimation)GetValue(AppointmentsOpacityAnimationProperty); }
            set { SetValue(AppointmentsOpacityAnimationProperty, value); }
        }

        [   Description("Gets or sets whether to enable deferred scrolling. This is a dependency property.")
        ]
        public bool AppointmentsDeferredRendering {
            get { return (bool)GetValue(AppointmentsDeferredRenderingProperty); }
            set { SetValue(AppointmentsDeferredRenderingProperty, value); }
        }

        /// <summary>
        /// Defaults to 7. It has no change callback, so a new value takes effect only where the
        /// rendering code reads it next.
        /// </summary>
        [   Description("Gets or sets the number of appointments being rendered at a time when the AppointmentsDeferredRendering option is enabled. This is a dependency property.")
        ]
        public int AppointmentsDeferredRenderingRange {
            get { return (int)GetValue(AppointmentsDeferredRenderingRangeProperty); }
            set { SetValue(AppointmentsDeferredRenderingRangeProperty, value); }
        }

        [   Description("")
        ]
        public bool IsAppointmentsOpacityAnimationEnabled {
            get { return (bool)GetValue(IsAppointmentsOpacityAnimationEnabledProperty); }
            set { SetValue(IsAppointmentsOpacityAnimationEnabledProperty, value); }
        }

        /// <summary>
        /// Defaults to Always. A change queues UpdateLayoutTimeRegions, so time regions are rebuilt
        /// rather than restyled in place.
        /// </summary>
        [   Description("")
        ]
        public TimeRegionVisibility TimeRegionVisibility {
            get { return (TimeRegionVisibility)GetValue(TimeRegionVisibilityProperty); }
            set { SetValue(TimeRegionVisibilityProperty, value); }
        }

        [   Description("Specifies the template that defines the presentation of time regions. This is a dependency property.")
        ]
        public DataTemplate TimeRegionContentTemplate {
            get { return (DataTemplate)GetValue(TimeRegionContentTemplateProperty); }
            set { SetValue(TimeRegionContentTemplateProperty, value); }
        }

        [   Description("Specifies the object that chooses a time region template based on custom logic. This is a dependency property.")
        ]
        public DataTemplateSelector TimeRegionContentTemplateSelector {
            get { return (DataTemplateSelector)GetValue(TimeRegionContentTemplateSelectorProperty); }
            set { SetValue(TimeRegionContentTemplateSelectorProperty, value); }
        }

        #endregion

        #region Dependency properties

        /// <summary>
        /// Each read-only property has a public identifier for binding and reading, plus a private
        /// key that the property's private setter uses to write it.
        /// </summary>
        public static readonly DependencyProperty ActualResourceNavigatorVisibilityProperty;
        static readonly DependencyPropertyKey ActualResourceNavigatorVisibilityPropertyKey;

        public static readonly DependencyProperty ActualHorizontalScrollBarVisibilityProperty;
        static readonly DependencyPropertyKey ActualHorizontalScrollBarVisibilityPropertyKey;

        public static readonly DependencyProperty ActualVerticalScrollBarVisibilityProperty;
        static readonly DependencyPropertyKey ActualVerticalScrollBarVisibilityPropertyKey;

        /// <summary>
        /// These writable identifiers are assigned through out parameters in the static
        /// constructor, in the same order as their registration calls.
        /// </summary>
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty;
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty;
        public static readonly DependencyProperty ShowAppointmentStatusProperty;
        public static readonly DependencyProperty ShowAppointmentIntervalProperty;
        public static readonly DependencyProperty ShowAppointmentLocationProperty;
        public static readonly DependencyProperty ShowAppointmentDescriptionProperty;
        public static readonly DependencyProperty ShowAppointmentArrowImagesProperty;
        public static readonly DependencyProperty ShowAppointmentRecurrenceImageProperty;
        public static readonly DependencyProperty ShowAppointmentReminderImageProperty;
        public static readonly DependencyProperty AppointmentIntervalStringFormatProperty;
        public static readonly DependencyProperty AppointmentFullIntervalStringFormatProperty;
        public static readonly DependencyProperty AppointmentLeftArrowTextStringFormatProperty;
        public static readonly DependencyProperty AppointmentRightArrowTextStringFormatProperty;
        public static readonly DependencyProperty MoreButtonsVisibilityProperty;
        public static readonly DependencyProperty NavigationButtonsVisibilityProperty;
        public static readonly DependencyProperty ShowDayHeadersProperty;
        public static readonly DependencyProperty ShowResourceHeadersProperty;
        public static readonly DependencyProperty ShowResourceNavigatorProperty;
        public static readonly DependencyProperty GroupSeparatorSizeProperty;
        public static readonly DependencyProperty ResourcesPerPageProperty;
        public static readonly DependencyProperty FirstVisibleResourceIndexProperty;
        public static readonly DependencyProperty DateHeaderStyleProperty;
        public static readonly DependencyProperty DateHeaderContentTemplateProperty;
        public static readonly DependencyProperty DateHeaderContentTemplateSelectorProperty;
        public static readonly DependencyProperty ResourceHeaderStyleProperty;
        public static readonly DependencyProperty ResourceHeaderContentTemplateProperty;
        public static readonly DependencyProperty ResourceHeaderContentTemplateSelectorProperty;
        public static readonly DependencyProperty AppointmentsOpacityAnimationProperty;
        public static readonly DependencyProperty AppointmentsDeferredRenderingProperty;
        public static readonly DependencyProperty AppointmentsDeferredRenderingRangeProperty;
        public static readonly DependencyProperty IsAppointmentsOpacityAnimationEnabledProperty;
        public static readonly DependencyProperty TimeRegionVisibilityProperty;
        public static readonly DependencyProperty TimeRegionContentTemplateProperty;
        public static readonly DependencyProperty TimeRegionContentTemplateSelectorProperty;
        #endregion

        /// <summary>
        /// While this is held through LockSelectionIntersectionWithVisibleInterval,
        /// CanIntersectWithVisibleIntervals returns false.
        /// </summary>
        readonly Locker validateSelectionByVisibleIntervalLocker;
        /// <summary>
        /// Stops an endless loop between the FirstVisibleResourceIndex property and the visual
        /// data's own index update. Whichever side starts the change holds the lock, so the other
        /// side skips.
        /// </summary>
        readonly Locker firstVisibleResourceIndexLocker;
        /// <summary>
        /// Guards limit-interval coercion of Scheduler.Start. While it is held, OnStartChanged does
        /// not coerce again and OnLimitIntervalChanged returns at once.
        /// </summary>
        Locker coerceStartByLimitIntervalLocker = new Locker();
        /// <summary>
        /// Built through the virtual CreateHitInfoBuilder and exposed as HitInfoBuilder.
        /// </summary>
        readonly SchedulerHitInfoBuilder hitInfoBuilder;
        /// <summary>
        /// Tracks the current viewport and builds the navigation commands. It is cleared with the
        /// cache and given a new viewport whenever layout appointments are updated.
        /// </summary>
        readonly NavigationButtonsCalculator navigationButtonsCalculator;

        // cache for layout appointments in a rendering process
        readonly AppointmentsCache layoutAppointmentsCache;
        /// <summary>
        /// Holds the visible intervals last pushed into layoutAppointmentsCache.
        /// AllCachedAppointments and CreateNavigationCommands read it, so it reflects the state
        /// after the last UpdateLayoutAppointments call rather than the live intervals.
        /// </summary>
        readonly List<DateTimeRange> layoutAppointmentsIntervals;

        /// <summary>
        /// Holds the one-way binding built by CreateVisibleIntervals. The old binding is disposed
        /// before a new one is made, so at most one is live.
        /// </summary>
        IDisposable visibleIntervalsBinding;

        /// <summary>
        /// CreateHitInfoBuilder is virtual and runs here, before any derived constructor body has
        /// executed.
        /// </summary>
        protected SchedulerViewBase() {
            this.validateSelectionByVisibleIntervalLocker = new Locker();
            this.firstVisibleResourceIndexLocker = new Locker();
            this.visibleIntervalsBinding = null;
            this.hitInfoBuilder = CreateHitInfoBuilder();
            // The cache loads data through the protected GetCachedAppointments(DateTimeRange)
            // overload, so a subclass override changes what the cache holds.
            this.layoutAppointmentsCache = new AppointmentsCache(x => GetCachedAppointments(x));
            this.layoutAppointmentsIntervals = new List<DateTimeRange>();
            this.navigationButtonsCalculator = new NavigationButtonsCalculator();
        }

        /// <summary>
        /// Override point for views that need a specialised hit-info builder; the base returns a
        /// plain SchedulerHitInfoBuilder.
        /// </summary>
        internal virtual SchedulerHitInfoBuilder CreateHitInfoBuilder() {
            return new SchedulerHitInfoBuilder();
        }

        /// <summary>
        /// The subclass's computed visible intervals. Several members test this for null, but
        /// GetVisibleRange does not.
        /// </summary>
        internal abstract TimeIntervalCollection InnerActualVisibleIntervals { get; }
        /// <summary>
        /// Returns null while the view is not attached to a scheduler.
        /// </summary>
        internal TimeZoneInfo TimeZone {
            get {
                if(Scheduler == null)
                    return null;
                return Scheduler.ActualTimeZone;
            }
        }
        /// <summary>
        /// Returns null while the view is detached. SetContextMenuPlacementTargetFromCell reads its
        /// Count when grouping is on, and that runs only on the attached path.
        /// </summary>
        internal virtual IList<ResourceItem> VisibleResources {
            get {
                if(Scheduler == null)
                    return null;
                return Scheduler.VisibleResources;
            }
        }
        /// <summary>
        /// Returns null when detached; otherwise converts the scheduler's selected DateTimeRange to
        /// a TimeInterval.
        /// </summary>
        internal virtual TimeInterval SelectedInterval {
            get {
                if(Scheduler == null)
                    return null;
                return Scheduler.Return(x => x.SelectedInterval.ToTimeInterval(), () => TimeInterval.Empty);
            }
        }
        /// <summary>
        /// Returns null when detached; otherwise returns the scheduler's selected resource, with
        /// ResourceItemEmpty.Resource as the fallback given to Return.
        /// </summary>
        internal virtual ResourceItem SelectedResource {
            get {
                if(Scheduler == null)
                    return null;
                return Scheduler.Return(x => x.SelectedResource, () => ResourceItemEmpty.Resource);
            }
        }
        /// <summary>
        /// When detached, this falls back to the default value in WorkTimeProperty metadata rather
        /// than returning null, so work-time callers always get a TimeSpanRange.
        /// </summary>
        internal virtual TimeSpanRange ActualWorkTime {
            get {
                if(Scheduler != null)
                    return Scheduler.WorkTime;
                return (TimeSpanRange)SchedulerControl.WorkTimeProperty.DefaultMetadata.DefaultValue;
            }
        }
        /// <summary>
        /// Asks the cache for appointments across every interval in layoutAppointmentsIntervals,
        /// limited to the ids of the currently visible resources. It returns null when detached.
        /// </summary>
        internal IEnumerable<AppointmentItem> AllCachedAppointments {
            get {
                if(Scheduler == null)
                    return null;
                return layoutAppointmentsCache.GetAppointments(layoutAppointmentsIntervals, Scheduler.ResourceItems.VisibleResources.Select(x => x.Id).ToList());
            }
        }
        internal override HitInfoBuilderBase HitInfoBuilder {
            get { return hitInfoBuilder; }
        }

        /// <summary>
        /// True only when attached, the scheduler has a custom limit interval, and the visible
        /// intervals exist with a non-zero total duration. GoToDate, OnStartChanged and
        /// OnLimitIntervalChanged coerce dates only when this holds.
        /// </summary>
        internal bool HasLimitInterval {
            get { return Scheduler != null && Scheduler.IsCustomLimitInterval && InnerActualVisibleIntervals != null && InnerActualVisibleIntervals.Duration != TimeSpan.Zero; }
        }

        /// <summary>
        /// Returns the single range spanning the whole visible interval collection, or
        /// DateTimeRange.Empty when the subclass has none yet.
        /// </summary>
        internal override DateTimeRange VisibleInterval {
            get {
                TimeIntervalCollection visibleIntervals = InnerActualVisibleIntervals;
                return visibleIntervals != null ?
                    visibleIntervals.Interval.ToDateTimeRange() :
                    DateTimeRange.Empty;
            }
        }

        /// <summary>
        /// Falls back to the default value in GroupTypeProperty metadata when detached.
        /// </summary>
        internal GroupType GroupType {
            get {
                if(Scheduler != null)
                    return Scheduler.GroupType;
                return (GroupType)SchedulerControl.GroupTypeProperty.DefaultMetadata.DefaultValue;
            }
        }

        internal abstract DateTimeRange CreateDefaultSelectedInterval();

        /// <summary>
        /// With UpdateIntervals set, nothing happens unless the view is active and the scheduler
        /// has visible intervals, even when UpdateResources is also set. Resources are refreshed
        /// first, so CalculateVisibleIntervals sees the new group type and resource list. The
        /// intervals-only path skips the resource selection update. The resources-only path keeps
        /// the existing intervals and lets the subclass adjust them.
        /// </summary>
        internal override void Update(UpdateActions actions) {
            if(Scheduler == null)
                return;
            if(actions.Contains(UpdateActions.UpdateIntervals)) {
                if(!IsActive || Scheduler.InnerVisibleIntervals == null)
                    return;
                if(actions.Contains(UpdateActions.UpdateResources)) {
                    // Group type and visible resources are refreshed before intervals are
                    // computed, because the later steps read Scheduler.VisibleResources and the
                    // actual group type.
                    Scheduler.UpdateActualGroupTypeAndVisibleResources();
                    TimeIntervalCollection visibleIntervals = CalculateVisibleIntervals(Scheduler.Start);
                    UpdateInnerVisibleWorkTime(visibleIntervals);
                    UpdateVisibleIntervals(visibleIntervals);
                    UpdateCellSelectionController();
                    UpdateAppointmentSelectionControllerByIntervals();
                    UpdateAppointmentSelectionControllerByResources();
                    return;
                } else {
                    // Only intervals changed, so the shared helper recomputes from the current
                    // start without touching resource-based appointment selection.
                    UpdateVisibleIntervals(Scheduler.Start);
                }
            } else if(actions.Contains(UpdateActions.UpdateResources)) {
                // Only resources changed. The scheduler's existing InnerVisibleIntervals are
                // reused, and UpdateVisibleIntervalsAfterUpdateVisibleResources, a no-op here,
                // lets subclasses react.
                Scheduler.UpdateActualGroupTypeAndVisibleResources();
                TimeIntervalCollection visibleIntervals = Scheduler.InnerVisibleIntervals;
                UpdateInnerVisibleWorkTime(visibleIntervals);
                UpdateVisibleIntervalsAfterUpdateVisibleResources(visibleIntervals);
                UpdateCellSelectionController();
                UpdateAppointmentSelectionControllerByResources();
            }
        }
        /// <summary>
        /// Coerces the date into the limit interval when one applies. It then updates start and
        /// selection together, with a selection derived from the current selected interval and the
        /// base time scale duration. Scheduler.Start is read back afterwards because the helper may
        /// have changed it. Scheduler is dereferenced without a check, so the view must be
        /// attached.
        /// </summary>
        internal virtual void GoToDate(DateTime date) {
            DateTime start = HasLimitInterval ? LimitIntervalHelper.CoerceStart(this, date) : date;
            VisibleIntervalsHelper.Update(this, start, LimitIntervalHelper.CreateDayViewBasedTodayRange(Scheduler.SelectedInterval, GetBaseTimeScale().GetDuration(), start));
            UpdateVisibleIntervals(Scheduler.Start);
        }
        /// <summary>
        /// The selection argument is not consulted. The result depends only on whether
        /// LockSelectionIntersectionWithVisibleInterval is currently held.
        /// </summary>
        internal bool CanIntersectWithVisibleIntervals(DateTimeRange selection) {
            return !validateSelectionByVisibleIntervalLocker.IsLocked;
        }

        /// <summary>
        /// Coerces the new start into the limit interval before the subclass reacts. The lock is
        /// taken before Scheduler.Start is assigned, so a nested change notification skips
        /// coercion. Scheduler.Start is then read again, so OnStartChangedCore receives the coerced
        /// value, followed by the interval and change-action update in AfterStartChangedCore.
        /// </summary>
        internal void OnStartChanged() {
            DateTime startOld = Scheduler.Start;
            if(HasLimitInterval && !coerceStartByLimitIntervalLocker.IsLocked) {
                coerceStartByLimitIntervalLocker.Lock();
                DateTime startNew = LimitIntervalHelper.CoerceStart(this, startOld);
                if(startOld != startNew)
                    Scheduler.Start = startNew;
            }
            // Re-reads Scheduler.Start instead of using startOld, because the assignment above may
            // have moved it.
            OnStartChangedCore(Scheduler.Start);
            AfterStartChangedCore();
            coerceStartByLimitIntervalLocker.Unlock();
        }

        
        protected abstract void OnStartChangedCore(DateTime newValue);
        internal abstract void NavigateNextInterval();
        internal abstract void NavigatePrevInterval();
        /// <summary>
        /// Default follow-up after a start change: recompute intervals, then queue
        /// VisibleIntervalsChanged so listeners run after the intervals are current.
        /// </summary>
        internal virtual void AfterStartChangedCore() {
            Update(UpdateActions.UpdateIntervals);
            QueueOrRunApplyChanges(SchedulerChangeActions.VisibleIntervalsChanged);
        }
        /// <summary>
        /// Runs only when a limit interval applies and no coercion is in progress. It coerces both
        /// start and selection, and trims selected appointments to the new limit first. It then
        /// takes exactly one of three paths.
        /// </summary>
        internal void OnLimitIntervalChanged() {
            if(!HasLimitInterval || coerceStartByLimitIntervalLocker.IsLocked)
                return;
            coerceStartByLimitIntervalLocker.Lock();
            DateTime startOld = Scheduler.Start;
            DateTime startNew = LimitIntervalHelper.CoerceStart(this, startOld);
            DateTimeRange selectionOld = Scheduler.SelectedInterval;
            DateTimeRange selectionNew = LimitIntervalHelper.CoerceSelectedInterval(this, selectionOld);
            // Appointment selection is trimmed to the limit interval before intervals move, so
            // appointments now outside the limit are deselected whichever branch follows.
            Scheduler.AppointmentSelectionController.UpdateSelectedAppointmentsByInterval(Scheduler.LimitInterval.ToTimeInterval());
            // If the start moved, start and coerced selection are applied together. If only the
            // selection changed, just the cell selection is updated. If neither changed, the
            // subclass start handling and interval recomputation run anyway, so the view reflects
            // the new limit.
            if(startOld != startNew)
                VisibleIntervalsHelper.Update(this, startNew, selectionNew);
            else if(selectionNew != selectionOld)
                Scheduler.UpdateCellSelection(selectionNew);
            else {
                OnStartChangedCore(startNew);
                Update(UpdateActions.UpdateIntervals);
                QueueOrRunApplyChanges(SchedulerChangeActions.VisibleIntervalsChanged);
            }
            coerceStartByLimitIntervalLocker.Unlock();
        }
        /// <summary>
        /// Clips the selection to the overall visible range with the flag set to true.
        /// GetVisibleRange assumes the visible intervals exist.
        /// </summary>
        internal virtual DateTimeRange IntersectWithVisibleIntervals(DateTimeRange selection) {
            return GetVisibleRange().Intersect(selection, true);
        }
        /// <summary>
        /// Internal path used to sync the property from the visual side. While this lock is held,
        /// the property change callback skips pushing the value back to the visual data.
        /// </summary>
        internal void SetFirstVisibleResourceIndex(double value) {
            firstVisibleResourceIndexLocker.DoLockedActionIfNotLocked(() => FirstVisibleResourceIndex = value);
        }

        /// <summary>
        /// Order matters: intervals are computed and the work time updated before the intervals are
        /// published, and both selection controllers are refreshed only after publishing, so they
        /// read the new Scheduler.InnerVisibleIntervals.
        /// </summary>
        internal void UpdateVisibleIntervals(DateTime start) {
            TimeIntervalCollection visibleIntervals = CalculateVisibleIntervals(start);
            UpdateInnerVisibleWorkTime(visibleIntervals);
            UpdateVisibleIntervals(visibleIntervals);
            UpdateCellSelectionController();
            UpdateAppointmentSelectionControllerByIntervals();
        }
        /// <summary>
        /// Returns the locker's IDisposable; disposing it ends the period in which
        /// CanIntersectWithVisibleIntervals reports false.
        /// </summary>
        internal IDisposable LockSelectionIntersectionWithVisibleInterval() {
            return validateSelectionByVisibleIntervalLocker.Lock();
        }

        /// <summary>
        /// With no selected appointments, the placement target is a selected cell. Otherwise a
        /// selected appointment inside the visible view's scroll content is tried first, then a
        /// selected cell. If nothing is found, or no container exists, the scheduler's context menu
        /// locker is locked.
        /// </summary>
        internal override void SetContextMenuPlacementTarget() {
            if (Scheduler.SelectedAppointments.Count == 0) {
                SetupContextMenuPlacementTarget();
                if (SetContextMenuPlacementTargetFromCell())
                    return;
            }
            else {
                var container = TryGetAppointmentContainer();
                if (container != null) {
                    SetupContextMenuPlacementTarget();
                    if (SetContextMenuPlacementTargetFromAppointment(container) || SetContextMenuPlacementTargetFromCell())
                        return;
                }
            }

            // Reached only when no target was set; the early returns above skip this lock.
            Scheduler.ContextMenuLocker.Lock();
        }

        /// <summary>
        /// When both flags are set, clearing runs first, so the update step refills an empty cache.
        /// The update snapshots the current visible intervals, moves the navigation viewport to
        /// their overall span, and re-processes cells before invalidating appointments.
        /// </summary>
        internal override void UpdateLayoutAppointments(SchedulerChangeActions actions) {
            if(actions.Contains(SchedulerChangeActions.ClearLayoutAppointments)) {
                ((ViewVisualData)VisualData).ClearCells();
                layoutAppointmentsCache.Clear();
                navigationButtonsCalculator.Clear();
            }
            if(actions.Contains(SchedulerChangeActions.UpdateLayoutAppointments)) {
                layoutAppointmentsIntervals.Clear();
                if(InnerActualVisibleIntervals != null) {
                    // The snapshot is taken only when visible intervals exist. Otherwise the list
                    // stays empty, and the cache is updated with no intervals.
                    layoutAppointmentsIntervals.AddRange(InnerActualVisibleIntervals.Select(x => x.ToDateTimeRange()));
                    navigationButtonsCalculator.UpdateViewport(InnerActualVisibleIntervals.Interval.ToDateTimeRange());
                }
                layoutAppointmentsCache.UpdateIntervals(layoutAppointmentsIntervals);
                ViewVisualData viewVisualData = (ViewVisualData)VisualData;
                viewVisualData.ProcessCells();
                viewVisualData.InvalidateAppointments();
            }
        }

        /// <summary>
        /// The appointment is added to the cache as a temporary item, then only the cells affected
        /// by that appointment are re-processed, instead of a full layout update.
        /// </summary>
        internal void AddInplaceAppointment(AppointmentItem appointment) {
            layoutAppointmentsCache.AddTemporaryItem(appointment);
            ((ViewVisualData)VisualData).ProcessCells(appointment);
        }

        /// <summary>
        /// Mirrors AddInplaceAppointment: the temporary cache item is dropped and the cells for
        /// that appointment are re-processed.
        /// </summary>
        internal void RemoveInplaceAppointment(AppointmentItem appointment) {
            layoutAppointmentsCache.RemoveTemporaryItem(appointment);
            ((ViewVisualData)VisualData).ProcessCells(appointment);
        }

        /// <summary>
        /// Translates the scheduler-relative point into each scroll viewer's coordinates and tests
        /// it against the viewer's bounds, edges included. For a 200 by 100 viewer, a point that
        /// maps to (200, 50) counts as inside, while (-1, 10) does not. It returns at the first
        /// hit.
        /// </summary>
        internal bool CheckHasScrollViewer(Point point) {
            IEnumerable<SchedulerScrollViewer> viewers = LayoutTreeHelper.GetVisualChildren(Scheduler.schedulerRoot).OfType<SchedulerScrollViewer>();
            foreach(SchedulerScrollViewer viewer in viewers) {
                Point p = Scheduler.TranslatePoint(point, viewer);
                if(p.X >= 0 && p.Y >= 0 && p.Y <= viewer.ActualHeight && p.X <= viewer.ActualWidth)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing, and does not clear the cache, when cache or intervals is null. Otherwise
        /// it clears the cache and refills it. With no resources, one pass uses
        /// ResourceItemEmpty.Resource; with resources, one pass runs per resource in list order.
        /// </summary>
        internal void CalculateWorkTimes(CustomWorkTimesCacheBase cache, IList<TimeInterval> intervals, IList<ResourceItem> resources) {
            if(cache == null || intervals == null)
                return;
            cache.Clear();
            if(resources == null || resources.Count == 0) {
                CacheRangesFromIntervals(cache, intervals, ResourceItemEmpty.Resource);
                return;
            } else {
                // The loop bound is captured once in i, so the resource count is read a single
                // time.
                for(int i = resources.Count, k = 0; k < i; k++)
                    CacheRangesFromIntervals(cache, intervals, resources[k]);
            }
        }

        /// <summary>
        /// For each interval, a CustomWorkTime event is raised with WorkTime preset to the default
        /// for the interval's first day. The handler's result is stored under that interval and
        /// resource.
        /// </summary>
        private void CacheRangesFromIntervals(CustomWorkTimesCacheBase cache, IList<TimeInterval> intervals, ResourceItem resource) {
            int intervalCount = intervals.Count;
            WeekDays workDays = Scheduler.WorkDays;
            for(int i = 0; i < intervalCount; i++) {
                DateTimeRange interval = intervals[i].ToDateTimeRange();
                CustomWorkTimeEventArgs args = new CustomWorkTimeEventArgs(interval, resource);
                DateTime baseDate = interval.Start;
                // Only the interval's start date decides the default. An interval that begins on a
                // non-work day gets TimeSpanRange.Zero even if it spans work days.
                TimeSpanRange defaultWorkTime = GetActualWorkTime(interval.Start, workDays);
                args.WorkTime = defaultWorkTime;
                Scheduler.RaiseCustomWorkTime(args);
                cache.AddRanges(interval, resource, CreateWorkTimes(args, defaultWorkTime));
            }
        }

        /// <summary>
        /// Precedence: a non-empty WorkTimes list from the handler wins, then WorkTime if it is
        /// valid, else the default. For example, a handler that sets an invalid WorkTime and leaves
        /// WorkTimes null yields the single default range.
        /// </summary>
        private IEnumerable<TimeSpanRange> CreateWorkTimes(CustomWorkTimeEventArgs args, TimeSpanRange defaultWorkTime) {
            IEnumerable<TimeSpanRange> list = args.WorkTimes;
            if(list != null && list.Count() > 0)
                return list;
            TimeSpanRange range = args.WorkTime;
            if(range.IsValid)
                return new List<TimeSpanRange> { range };
            return new List<TimeSpanRange> { defaultWorkTime };
        }

        /// <summary>
        /// Returns TimeSpanRange.Zero for days not in workDays, and the scheduler's WorkTime
        /// otherwise.
        /// </summary>
        internal TimeSpanRange GetActualWorkTime(DateTime baseDate, WeekDays workDays) {
            if(!DaysHelper.IsWorkDay(baseDate.DayOfWeek, workDays))
                return TimeSpanRange.Zero;
            return Scheduler.WorkTime;
        }

        #region Inner methods
        internal abstract TimeIntervalCollection CalculateVisibleIntervals(DateTime start);
        internal abstract ITimeScale GetBaseTimeScale();
        /// <summary>
        /// Reads the cache for one interval and resource id. When attached, it also drops
        /// appointments that fail the scheduler's visible-resource check.
        /// </summary>
        internal IEnumerable<AppointmentItem> GetCachedAppointments(DateTimeRange interval, ResourceItem resource) {
            var appts = layoutAppointmentsCache.GetAppointments(interval, resource.Id);
            return Scheduler != null ? appts.Where(a => Scheduler.CheckValidAppointmentVisibleResources(a)) : appts;
        }
        /// <summary>
        /// The calculator reads the cache and interval snapshot from the last
        /// UpdateLayoutAppointments, so commands match the laid-out appointments rather than the
        /// live intervals.
        /// </summary>
        internal void CreateNavigationCommands(IEnumerable<IntervalResourceViewModel> viewModels) {
            navigationButtonsCalculator.CreateCommands(Scheduler, viewModels, NavigationButtonsVisibility, layoutAppointmentsCache, layoutAppointmentsIntervals);
        }
        /// <summary>
        /// Loader behind layoutAppointmentsCache; the cache calls it per client interval. It
        /// dereferences Scheduler without a check.
        /// </summary>
        protected virtual List<AppointmentItem> GetCachedAppointments(DateTimeRange clientInterval) {
            return Scheduler.GetAppointments(clientInterval, true);
        }

        /// <summary>
        /// Dereferences InnerActualVisibleIntervals without a null check, so callers must run only
        /// when intervals exist.
        /// </summary>
        protected DateTimeRange GetVisibleRange() {
            return InnerActualVisibleIntervals.Interval.ToDateTimeRange();
        }

        /// <summary>
        /// Pushes the calculated intervals into the scheduler's InnerVisibleIntervals collection
        /// through the shared helper.
        /// </summary>
        internal virtual void UpdateVisibleIntervals(TimeIntervalCollection visibleIntervals) {
            VisibleIntervalsHelper.Update(visibleIntervals, Scheduler.InnerVisibleIntervals);
        }

        /// <summary>
        /// Hook called before visible intervals are published; the base does nothing.
        /// </summary>
        internal virtual void UpdateInnerVisibleWorkTime(TimeIntervalCollection visibleIntervals) {
        }

        /// <summary>
        /// Hook for the resources-only update path; the base does nothing, so intervals stay as
        /// they were.
        /// </summary>
        internal virtual void UpdateVisibleIntervalsAfterUpdateVisibleResources(TimeIntervalCollection visibleIntervals) {
        }

        /// <summary>
        /// Re-applies the scheduler's current selected interval and resource to the cell selection
        /// controller after intervals or resources change.
        /// </summary>
        internal virtual void UpdateCellSelectionController() {
            Scheduler.CellSelectionController.SetSelection(Scheduler.SelectedInterval, Scheduler.SelectedResource);
        }
        /// <summary>
        /// Lets the appointment selection controller drop selections outside the new visible
        /// intervals.
        /// </summary>
        internal virtual void UpdateAppointmentSelectionControllerByIntervals() {
            Scheduler.AppointmentSelectionController.UpdateSelectedAppointmentsByIntervals(Scheduler.InnerVisibleIntervals);
        }
        /// <summary>
        /// Lets the appointment selection controller drop selections whose resources are no longer
        /// visible.
        /// </summary>
        internal virtual void UpdateAppointmentSelectionControllerByResources() {
            Scheduler.AppointmentSelectionController.UpdateSelectedAppointmentsByResources(Scheduler.VisibleResources);
        }
        internal abstract void MoveSelection(SelectionAction direction, bool continueSelection);
        #endregion

        /// <summary>
        /// Ignored before visual data exists. When the change came from
        /// SetFirstVisibleResourceIndex, the lock is already held and the visual update is skipped.
        /// </summary>
        private void OnFirstVisibleResourceIndexChanged(object oldValue, object newValue) {
            if(VisualData == null)
                return;
            firstVisibleResourceIndexLocker.DoLockedActionIfNotLocked(() => ((ViewVisualData)VisualData).SetFirstVisibleResourceIndex());
        }

        /// <summary>
        /// Queues ActiveViewChanged only for an attached, active and initialized view; otherwise
        /// the call has no effect.
        /// </summary>
        protected void UpdateViewControl() {
            if(Scheduler == null || !IsActive)
                return;
            if(!IsInitialized)
                return;
            QueueOrRunApplyChanges(SchedulerChangeActions.ActiveViewChanged);
        }

        /// <summary>
        /// Builds a fresh observable list kept in step with InnerActualVisibleIntervals through a
        /// one-way binding that converts each item to DateTimeRange. The previous binding is
        /// disposed first. Callers get a read-only wrapper.
        /// </summary>
        protected override ReadOnlyObservableCollection<DateTimeRange> CreateVisibleIntervals() {
            ObservableCollection<DateTimeRange> intervals = new ObservableCollection<DateTimeRange>();

            if(visibleIntervalsBinding != null)
                visibleIntervalsBinding.Dispose();

            visibleIntervalsBinding = CollectionBindingHelper.BindOneWay(intervals,
                x => x.ToDateTimeRange(),
                InnerActualVisibleIntervals,
                false,
                true
            );

            return new ReadOnlyObservableCollection<DateTimeRange>(intervals);
        }

        /// <summary>
        /// Besides base handling, a change of the scheduler's ActualGroupType recomputes the actual
        /// scrollbar and navigator visibilities, since both depend on grouping.
        /// </summary>
        protected override void OnSchedulerDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            base.OnSchedulerDependencyPropertyChanged(sender, e);
            if(e.Property == SchedulerControl.ActualGroupTypeProperty)
                UpdateActualScrollBarVisibilities();
        }

        /// <summary>
        /// Resolves actual visibilities once on attach, because property callbacks that ran while
        /// detached returned early.
        /// </summary>
        protected override void OnAttached() {
            base.OnAttached();
            UpdateActualScrollBarVisibilities();
        }
        /// <summary>
        /// Only the scrollbar on the resource axis is coerced: vertical in the timeline view,
        /// horizontal in other views. For example, a grouped day-style view with a horizontal Auto
        /// and ShowResourceNavigator true gets Visible. Ungrouped, the same Auto becomes Hidden.
        /// Explicit values pass through.
        /// </summary>
        void UpdateActualScrollBarVisibilities() {
            if(Scheduler == null)
                return;
            if(Scheduler.ActualGroupType == SchedulerGroupType.None) {
                ActualResourceNavigatorVisibility = Visibility.Collapsed;
            } else {
                ActualResourceNavigatorVisibility = ShowResourceNavigator ? Visibility.Visible : Visibility.Collapsed;
            }
            
            // Auto maps to Visible when grouped with the navigator shown, stays Auto when grouped
            // without it, and becomes Hidden when ungrouped; non-Auto values are returned as
            // given.
            Func<ScrollBarVisibility, ScrollBarVisibility> coerce = (userScrollBarVisibility) => {
                return userScrollBarVisibility == ScrollBarVisibility.Auto ? 
                    (Scheduler.ActualGroupType != SchedulerGroupType.None ? 
                        (ShowResourceNavigator ? ScrollBarVisibility.Visible : ScrollBarVisibility.Auto) 
                        : ScrollBarVisibility.Hidden) : userScrollBarVisibility;
            };
            if(Type == ViewType.TimelineView) {
                ActualHorizontalScrollBarVisibility = HorizontalScrollBarVisibility;
                ActualVerticalScrollBarVisibility = coerce(VerticalScrollBarVisibility);
            } else {
                ActualVerticalScrollBarVisibility = VerticalScrollBarVisibility;
                ActualHorizontalScrollBarVisibility = coerce(HorizontalScrollBarVisibility);
            }
        }
        /// <summary>
        /// Ignored unless the view is active and has visual data. Otherwise it asks the visual data
        /// to invalidate decorations.
        /// </summary>
        private void OnResourcesPerPageChanged() {
            if(!IsActive || VisualData == null)
                return;
            VisualData.InvalidateDecorations();
        }
        /// <summary>
        /// Searches the scheduler root for the first AppointmentControl that passes the predicate.
        /// On success, it allows only the appointment context menu and makes that control the
        /// placement target.
        /// </summary>
        private bool SetContextMenuPlacementTargetFromAppointment(FrameworkElement container) {
            FrameworkElement target = LayoutHelper.FindElement(Scheduler.schedulerRoot,
                e => ContextMenuAppointmentControlPredicate(e, container)
            );
            if (target == null)
                return false;
            AllowContextMenu(ContextMenuType.AppointmentContextMenu);
            SetContextMenuPlacementTargetCore(target);
            return true;
        }

        /// <summary>
        /// Takes the first visible ViewControlBase under the scheduler root and returns its scroll
        /// viewer's content. It returns null if there is no such control, no scroll viewer, or the
        /// content is not a FrameworkElement.
        /// </summary>
        FrameworkElement TryGetAppointmentContainer() {
            var control = LayoutHelper.FindElement(Scheduler.schedulerRoot,
                           e => e is ViewControlBase && e.Visibility == Visibility.Visible) as ViewControlBase;
            if (control == null)
                return null;
            var sv = control.ScrollViewer;
            if (sv == null)
                return null;
            return sv.Content as FrameworkElement;
        }

        /// <summary>
        /// Unlocks the context menu and clears any placement mode and target left from an earlier
        /// opening, so a new choice starts from defaults.
        /// </summary>
        private void SetupContextMenuPlacementTarget() {
            Scheduler.ContextMenuLocker.Unlock();

            Scheduler.schedulerRoot.ClearValue(BarManager.DXContextMenuPlacementProperty);
            Scheduler.schedulerRoot.ClearValue(BarManager.DXContextMenuPlacementTargetProperty);
        }
        
        /// <summary>
        /// Accepts a selected, visible appointment. All-day appointments qualify without a position
        /// check; others must overlap the container's visible area.
        /// </summary>
        private bool ContextMenuAppointmentControlPredicate(FrameworkElement element, FrameworkElement container) {
            if (!(element is AppointmentControl))
                return false;
            AppointmentControl appointment = (AppointmentControl)element;
            return appointment != null && appointment.IsSelected && appointment.IsVisible && (appointment.ViewModel.Appointment.AllDay || CheckIntersectWith(appointment, container));
        }

        /// <summary>
        /// Maps the element's render bounds into the container's coordinates and tests overlap with
        /// the container's area from the origin to its actual size. Partial overlap is enough.
        /// </summary>
        private bool CheckIntersectWith(UIElement element, FrameworkElement container) {
            Size a = element.RenderSize;
            Rect position = element.TransformToAncestor(container).TransformBounds(new Rect(0, 0, a.Width, a.Height));
            Rect b = new Rect(0, 0, container.ActualWidth, container.ActualHeight);
            return b.IntersectsWith(position);
        }

        /// <summary>
        /// Accepts only CellControl instances that are selected.
        /// </summary>
        private bool ContextMenuCellControlPredicate(FrameworkElement element) {
            if (!(element is CellControl))
                return false;
            CellControl cellControl = (CellControl)element;
            return cellControl != null && cellControl.IsSelected;
        }

        /// <summary>
        /// Uses the first selected cell under the scheduler root. It allows the cell and time ruler
        /// menus, and opens to the right only when the subclass requests it and the view is
        /// ungrouped or shows fewer than two resources.
        /// </summary>
        protected virtual bool SetContextMenuPlacementTargetFromCell() {
            FrameworkElement target = LayoutHelper.FindElement(Scheduler.schedulerRoot,
                e => ContextMenuCellControlPredicate(e)
            );
            if (target == null)
                return false;
            AllowContextMenu(ContextMenuType.CellContextMenu, ContextMenuType.TimeRulerContextMenu);
            if (Scheduler.ActualGroupType == GroupType.None || VisibleResources.Count < 2 )
            {
                if (IsRightCellContextMenuPlacementMode)
                    BarManager.SetDXContextMenuPlacement(Scheduler.schedulerRoot, PlacementMode.Right);
            }
            SetContextMenuPlacementTargetCore(target);
            return true;
        }

        /// <summary>
        /// Replaces the scheduler's allowed context menu types with exactly the given set.
        /// </summary>
        protected void AllowContextMenu(params ContextMenuType[] types)
        {
            Scheduler.ContextMenuLocker.AllowedContextMenuTypes = types;
        }

        /// <summary>
        /// Sets the placement target as an attached property on the scheduler root element.
        /// </summary>
        protected void SetContextMenuPlacementTargetCore(UIElement value)
        {
            BarManager.SetDXContextMenuPlacementTarget(Scheduler.schedulerRoot, value);
        }
        /// <summary>
        /// Subclasses decide whether the cell menu may open to the right of the target; it is
        /// consulted only in the ungrouped or single-resource case.
        /// </summary>
        protected abstract bool IsRightCellContextMenuPlacementMode { get; }
    }
}
