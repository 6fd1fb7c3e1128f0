/*
 * A templated appointment chrome: it registers its dependency properties in the static constructor
 * and fills a named content presenter with the appointment view model. Content, template, padding
 * and alignments reach that presenter in two ways: through per-property change callbacks, and
 * through Setup, which reapplies all of them at once. Setup is called on load, on template or
 * selector changes, when the render context is built, and from the view-model binding callback.
 * Nullable Show* and format properties are copied into internal Actual* counterparts only when
 * they hold a value. Through an inherited attached property, any descendant can find its owning
 * appointment control.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Visual {
    public abstract class AppointmentControlBase : Chrome, INotifyDependencyPropertyChanged {
        public static readonly DependencyProperty AppointmentControlProperty;
        static AppointmentControlBase() {
            // The attached AppointmentControl property is registered with Inherits, so a value set
            // on this control flows down to every element beneath it. The metadata overrides make
            // each appointment clip its content to its bounds and report itself as an appointment
            // to hit testing. The alignment and padding callbacks push new values straight onto
            // the content presenter. Setup assigns the same three values again, so values set
            // while no presenter exists are still applied later. Each nullable Show* or format
            // property forwards into its Actual* twin through UpdateActualProperty. The Actual*
            // flags start at true and the Actual* format strings start at null.
            DependencyPropertyRegistrator<AppointmentControlBase>.New().RegisterAttached<DependencyObject, AppointmentControlBase>(x => GetAppointmentControl(x), out AppointmentControlProperty, null, FrameworkPropertyMetadataOptions.Inherits)
            .OverrideMetadata(UIElement.ClipToBoundsProperty, true)
            .OverrideMetadata(HitTestBehavior.HitTestTypeProperty, SchedulerHitTestType.Appointment)
        .Register(x => x.VerticalContentAlignment, out VerticalContentAlignmentProperty, VerticalAlignment.Stretch, (x, oldValue, newValue) =>
            x.ContentPresenter.Do(el =>  el.VerticalAlignment = newValue)
        ).Register(x => x.HorizontalContentAlignment, out HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch, (x, oldValue, newValue) =>
            x.ContentPresenter.Do(el => el.HorizontalAlignment = newValue)
        ).Register(x => x.Padding, out PaddingProperty, new Thickness(), (x, oldValue, newValue) =>
            x.ContentPresenter.Do(el => el.Margin = newValue)
        ).Register(x => x.StaticRenderTemplate, out StaticRenderTemplateProperty, null, (x, oldValue, newValue) => x.RenderTemplate = newValue
        ).Register(x => x.ShowStatus, out ShowStatusProperty, null, x => x.UpdateActualProperty(ShowStatusProperty, ActualShowStatusProperty)
        ).Register(x => x.ShowInterval, out ShowIntervalProperty, null, x => x.UpdateActualProperty(ShowIntervalProperty, ActualShowIntervalProperty)
        ).Register(x => x.ShowLocation, out ShowLocationProperty, null, x => x.UpdateActualProperty(ShowLocationProperty, ActualShowLocationProperty)
        ).Register(x => x.ShowDescription, out ShowDescriptionProperty, null, x => x.UpdateActualProperty(ShowDescriptionProperty, ActualShowDescriptionProperty)
        ).Register(x => x.ShowArrowImages, out ShowArrowImagesProperty, null, x => x.UpdateActualProperty(ShowArrowImagesProperty, ActualShowArrowImagesProperty)
        ).Register(x => x.ShowRecurrenceImage, out ShowRecurrenceImageProperty, null, x => x.UpdateActualProperty(ShowRecurrenceImageProperty, ActualShowRecurrenceImageProperty)
        ).Register(x => x.ShowReminderImage, out ShowReminderImageProperty, null, x => x.UpdateActualProperty(ShowReminderImageProperty, ActualShowReminderImageProperty)
        ).Register(x => x.IntervalStringFormat, out IntervalStringFormatProperty, null, x => x.UpdateActualProperty(IntervalStringFormatProperty, ActualIntervalStringFormatProperty)
        ).Register(x => x.FullIntervalStringFormat, out FullIntervalStringFormatProperty, null, x => x.UpdateActualProperty(FullIntervalStringFormatProperty, ActualFullIntervalStringFormatProperty)
        ).Register(x => x.ActualShowStatus, out ActualShowStatusProperty, true
        ).Register(x => x.ActualShowInterval, out ActualShowIntervalProperty, true
        ).Register(x => x.ActualShowLocation, out ActualShowLocationProperty, true
        ).Register(x => x.ActualShowDescription, out ActualShowDescriptionProperty, true
        ).Register(x => x.ActualShowArrowImages, out ActualShowArrowImagesProperty, true
        ).Register(x => x.ActualShowRecurrenceImage, out ActualShowRecurrenceImageProperty, true
        ).Register(x => x.ActualShowReminderImage, out ActualShowReminderImageProperty, true
        ).Register(x => x.ActualIntervalStringFormat, out ActualIntervalStringFormatProperty, null
        ).Register(x => x.ActualFullIntervalStringFormat, out ActualFullIntervalStringFormatProperty, null
        ).Register(x => x.LeftArrowImageSource, out LeftArrowImageSourceProperty, SchedulerImageSelector.GetImageSource(SchedulerImageExtension.SchedulerImageType.AppointmentLeftArrow)
        ).Register(x => x.RightArrowImageSource, out RightArrowImageSourceProperty, SchedulerImageSelector.GetImageSource(SchedulerImageExtension.SchedulerImageType.AppointmentRightArrow)
        ).Register(x => x.ReminderImageSource, out ReminderImageSourceProperty, SchedulerImageSelector.GetImageSource(SchedulerImageExtension.SchedulerImageType.AppointmentReminder)
        ).Register(x => x.RecurrenceImageSource, out RecurrenceImageSourceProperty, SchedulerImageSelector.GetImageSource(SchedulerImageExtension.SchedulerImageType.Occurrence)
        ).Register(x => x.ChangedRecurrenceImageSource, out ChangedRecurrenceImageSourceProperty, SchedulerImageSelector.GetImageSource(SchedulerImageExtension.SchedulerImageType.ChangedOccurrence));
        }
        /// <summary>
        /// Returns the nearest appointment control above obj, or obj itself if it is one, because
        /// the property is inherited. It returns null when obj has no appointment control ancestor.
        /// </summary>
        public static AppointmentControlBase GetAppointmentControl(DependencyObject obj) {
            return (AppointmentControlBase)obj.GetValue(AppointmentControlProperty);
        }
        public static void SetAppointmentControl(DependencyObject obj, AppointmentControlBase value) {
            obj.SetValue(AppointmentControlProperty, value);
        }
        /// <summary>
        /// Raised from OnPropertyChanged for every dependency property change on this control,
        /// after the base handling has run.
        /// </summary>
        public event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
        public static readonly DependencyProperty StaticRenderTemplateProperty;
        /// <summary>
        /// Any change to this property is copied into RenderTemplate by the callback registered in
        /// the static constructor.
        /// </summary>
        public DevExpress.Garsator.Core.Native.RenderTemplate StaticRenderTemplate {
            get { return (DevExpress.Garsator.Core.Native.RenderTemplate)GetValue(StaticRenderTemplateProperty); }
            set { SetValue(StaticRenderTemplateProperty, value); }
        }
        public static readonly DependencyProperty VerticalContentAlignmentProperty;
        public VerticalAlignment VerticalContentAlignment {
            get { return (VerticalAlignment)GetValue(VerticalContentAlignmentProperty); }
            set { SetValue(VerticalContentAlignmentProperty, value); }
        }
        public static readonly DependencyProperty HorizontalContentAlignmentProperty;
        public HorizontalAlignment HorizontalContentAlignment {
            get { return (HorizontalAlignment)GetValue(HorizontalContentAlignmentProperty); }
            set { SetValue(HorizontalContentAlignmentProperty, value); }
        }
        public static readonly DependencyProperty PaddingProperty;
        /// <summary>
        /// The padding is applied as the content presenter's Margin, not as spacing inside this
        /// control.
        /// </summary>
        public Thickness Padding {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }
        #region LeftArrowImageSource
        public static readonly DependencyProperty LeftArrowImageSourceProperty;
        public ImageSource LeftArrowImageSource {
            get { return (ImageSource)GetValue(LeftArrowImageSourceProperty); }
            set { SetValue(LeftArrowImageSourceProperty, value); }
        }
        #endregion LeftArrowImageSource
        #region RightArrowImageSource
        public static readonly DependencyProperty RightArrowImageSourceProperty;
        public ImageSource RightArrowImageSource {
            get { return (ImageSource)GetValue(RightArrowImageSourceProperty); }
            set { SetValue(RightArrowImageSourceProperty, value); }
        }
        #endregion RightArrowImageSource
        #region ReminderImageSource
        public static readonly DependencyProperty ReminderImageSourceProperty;
        public ImageSource ReminderImageSource {
            get { return (ImageSource)GetValue(ReminderImageSourceProperty); }
            set { SetValue(ReminderImageSourceProperty, value); }
        }
        #endregion ReminderImageSource
        #region RecurrenceImageSource
        public static readonly DependencyProperty RecurrenceImageSourceProperty;
        public ImageSource RecurrenceImageSource {
            get { return (ImageSource)GetValue(RecurrenceImageSourceProperty); }
            set { SetValue(RecurrenceImageSourceProperty, value); }
        }
        #endregion RecurrenceImageSourceProperty 
        #region ChangedRecurrenceImageSource
        public static readonly DependencyProperty ChangedRecurrenceImageSourceProperty;
        public ImageSource ChangedRecurrenceImageSource {
            get { return (ImageSource)GetValue(ChangedRecurrenceImageSourceProperty); }
            set { SetValue(ChangedRecurrenceImageSourceProperty, value); }
        }
        #endregion ChangedRecurrenceImageSourceProperty 
        public static readonly DependencyProperty ShowStatusProperty;
        /// <summary>
        /// A null value means "not specified". UpdateActualProperty ignores null, so
        /// ActualShowStatus keeps its current value, which starts at true. The other nullable Show*
        /// and format properties behave the same way.
        /// </summary>
        public bool? ShowStatus {
            get { return (bool?)GetValue(ShowStatusProperty); }
            set { SetValue(ShowStatusProperty, value); }
        }
        public static readonly DependencyProperty ShowIntervalProperty;
        public bool? ShowInterval {
            get { return (bool?)GetValue(ShowIntervalProperty); }
            set { SetValue(ShowIntervalProperty, value); }
        }
        public static readonly DependencyProperty ShowLocationProperty;
        public bool? ShowLocation {
            get { return (bool?)GetValue(ShowLocationProperty); }
            set { SetValue(ShowLocationProperty, value); }
        }
        public static readonly DependencyProperty ShowDescriptionProperty;
        public bool? ShowDescription {
            get { return (bool?)GetValue(ShowDescriptionProperty); }
            set { SetValue(ShowDescriptionProperty, value); }
        }
        public static readonly DependencyProperty ShowArrowImagesProperty;
        public bool? ShowArrowImages {
            get { return (bool?)GetValue(ShowArrowImagesProperty); }
            set { SetValue(ShowArrowImagesProperty, value); }
        }
        public static readonly DependencyProperty ShowRecurrenceImageProperty;
        public bool? ShowRecurrenceImage {
            get { return (bool?)GetValue(ShowRecurrenceImageProperty); }
            set { SetValue(ShowRecurrenceImageProperty, value); }
        }
        public static readonly DependencyProperty ShowReminderImageProperty;
        public bool? ShowReminderImage {
            get { return (bool?)GetValue(ShowReminderImageProperty); }
            set { SetValue(ShowReminderImageProperty, value); }
        }
        public static readonly DependencyProperty IntervalStringFormatProperty;
        public string IntervalStringFormat {
            get { return (string)GetValue(IntervalStringFormatProperty); }
            set { SetValue(IntervalStringFormatProperty, value); }
        }
        public static readonly DependencyProperty FullIntervalStringFormatProperty;
        public string FullIntervalStringFormat {
            get { return (string)GetValue(FullIntervalStringFormatProperty); }
            set { SetValue(FullIntervalStringFormatProperty, value); }
        }
        #region Actual
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty ActualShowStatusProperty;
        /// <summary>
        /// The value actually used for display. It is written only from ShowStatus, and only when
        /// ShowStatus is non-null. The other Actual* properties below follow the same pattern with
        /// their own local property.
        /// </summary>
        internal bool ActualShowStatus {
            get { return (bool)GetValue(ActualShowStatusProperty); }
            set { SetValue(ActualShowStatusProperty, value); }
        }
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty ActualShowIntervalProperty;
        internal bool ActualShowInterval {
            get { return (bool)GetValue(ActualShowIntervalProperty); }
            set { SetValue(ActualShowIntervalProperty, value); }
        }
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty ActualShowLocationProperty;
        internal bool ActualShowLocation {
            get { return (bool)GetValue(ActualShowLocationProperty); }
            set { SetValue(ActualShowLocationProperty, value); }
        }
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty ActualShowDescriptionProperty;
        internal bool ActualShowDescription {
            get { return (bool)GetValue(ActualShowDescriptionProperty); }
            set { SetValue(ActualShowDescriptionProperty, value); }
        }
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty ActualShowArrowImagesProperty;
        internal bool ActualShowArrowImages {
            get { return (bool)GetValue(ActualShowArrowImagesProperty); }
            set { SetValue(ActualShowArrowImagesProperty, value); }
        }
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty ActualShowRecurrenceImageProperty;
        internal bool ActualShowRecurrenceImage {
            get { return (bool)GetValue(ActualShowRecurrenceImageProperty); }
            set { SetValue(ActualShowRecurrenceImageProperty, value); }
        }
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty ActualShowReminderImageProperty;
        internal bool ActualShowReminderImage {
            get { return (bool)GetValue(ActualShowReminderImageProperty); }
            set { SetValue(ActualShowReminderImageProperty, value); }
        }
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty ActualIntervalStringFormatProperty;
        internal string ActualIntervalStringFormat {
            get { return (string)GetValue(ActualIntervalStringFormatProperty); }
            set { SetValue(ActualIntervalStringFormatProperty, value); }
        }
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty ActualFullIntervalStringFormatProperty;
        internal string ActualFullIntervalStringFormat {
            get { return (string)GetValue(ActualFullIntervalStringFormatProperty); }
            set { SetValue(ActualFullIntervalStringFormatProperty, value); }
        }
        #endregion Actual
        /// <summary>
        /// Setup works only on an element the template registers under this name. If the template
        /// has no element with this name, the presenter stays null and Setup does nothing.
        /// </summary>
        const string PART_ContentPresenter = "PART_ContentPresenter";
        /// <summary>
        /// The three providers receive the callbacks that bind this control to its appointment view
        /// model, to the scheduler and to the active view.
        /// </summary>
        AppointmentViewModelProvider<AppointmentControlBase> vmProvider;
        SchedulerProvider<AppointmentControlBase> schedulerProvider;
        ViewProvider<AppointmentControlBase> viewProvider;
        protected AppointmentControlBase() {
            // The control sets the inherited attached property on itself, so GetAppointmentControl
            // on any child element resolves to this instance.
            SetAppointmentControl(this, this);
            EnableContentPresenterLogic = false;
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
            IsVisibleChanged += OnIsVisibleChanged;
            // Setup is passed as a callback alongside BindToVM, so the view-model provider can
            // trigger a content refresh directly.
            vmProvider = new AppointmentViewModelProvider<AppointmentControlBase>(this, BindToVM, Setup);
            schedulerProvider = new SchedulerProvider<AppointmentControlBase>(this, BindToScheduler);
            viewProvider = new ViewProvider<AppointmentControlBase>(this, BindToView);
        }
        /// <summary>
        /// This is the object that Setup places into the content presenter as its Content.
        /// </summary>
        protected internal DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel ViewModel { get { return vmProvider.AppointmentViewModel; } }
        /// <summary>
        /// Scheduler and View are read from attached properties on SchedulerControl at each access
        /// rather than cached. They reflect wherever the control currently sits in the tree.
        /// </summary>
        protected SchedulerControl Scheduler { get { return SchedulerControl.GetScheduler(this); } }
        protected ViewBase View { get { return SchedulerControl.GetActiveView(this); } }
        protected RenderContentPresenterContext ContentPresenter { get; set; }
        /// <summary>
        /// The event is raised after base.OnPropertyChanged, so subscribers see the property
        /// system's handling already done. With no subscribers, nothing extra happens.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
            base.OnPropertyChanged(e);
            if(DependencyPropertyChanged != null)
                DependencyPropertyChanged(this, e);
        }
        /// <summary>
        /// Setup copies the new template into the presenter and clears the presenter's selector,
        /// unless a selector is set.
        /// </summary>
        protected override void OnContentTemplateChanged(DataTemplate oldContentTemplate, DataTemplate newContentTemplate) {
            base.OnContentTemplateChanged(oldContentTemplate, newContentTemplate);
            Setup();
        }
        /// <summary>
        /// Clearing the reference after release stops Setup and the alignment and padding callbacks
        /// from writing to a presenter that belongs to a discarded context.
        /// </summary>
        protected override void ReleaseContext(FrameworkRenderElementContext context) {
            base.ReleaseContext(context);
            ContentPresenter = null;
        }
        /// <summary>
        /// The base context is created first, because the named element can be looked up only once
        /// the namescope exists. ContentPresenter must be assigned before Setup runs, or Setup
        /// returns without doing anything. If the named element exists but is not a
        /// RenderContentPresenterContext, the cast throws.
        /// </summary>
        protected override FrameworkRenderElementContext InitializeContext() {
            var result = base.InitializeContext();
            ContentPresenter = (RenderContentPresenterContext)Namescope.GetElement(PART_ContentPresenter);
            Setup();
            return result;
        }
        protected override void OnContentTemplateSelectorChanged(DataTemplateSelector oldContentTemplateSelector, DataTemplateSelector newContentTemplateSelector) {
            base.OnContentTemplateSelectorChanged(oldContentTemplateSelector, newContentTemplateSelector);
            Setup();
        }
        /// <summary>
        /// Hovering is reported to UI Automation as a focus change. When no client listens for that
        /// event, the peer lookup is skipped. FromElement returns only a peer that already exists,
        /// so no peer is created here just to raise the event.
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e) {
            base.OnMouseEnter(e);
            if(AutomationPeer.ListenerExists(AutomationEvents.AutomationFocusChanged)) {
                var automationPeer = UIElementAutomationPeer.FromElement(this);
                if(automationPeer != null)
                    automationPeer.RaiseAutomationEvent(AutomationEvents.AutomationFocusChanged);
            }
        }
        /// <summary>
        /// Loading reapplies the content setup, in case the presenter and templates became
        /// available before the control entered the tree.
        /// </summary>
        protected virtual void OnLoaded(object sender, RoutedEventArgs e) {
            Setup();
        }
        /// <summary>
        /// This is an empty hook for derived controls and has no base behavior to preserve.
        /// </summary>
        protected virtual void OnUnloaded(object sender, RoutedEventArgs e) {
        }
        protected virtual void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
        }
        /// <summary>
        /// Rebinding to a view model means the presenter's Content must be refreshed, so Setup runs
        /// again. Overrides that skip the base call lose this refresh.
        /// </summary>
        protected virtual void BindToVM(IDataBinder<AppointmentControlBase> binder) {
            Setup();
        }
        /// <summary>
        /// These are empty hooks for derived controls to add scheduler or view bindings through the
        /// supplied binder.
        /// </summary>
        protected virtual void BindToScheduler(IDataBinder<AppointmentControlBase> binder) { }
        protected virtual void BindToView(object view, IDataBinder<AppointmentControlBase> binder) { }
        /// <summary>
        /// The local value is copied only when it is non-null. For example, setting ShowLocation to
        /// false sets ActualShowLocation to false. Setting ShowLocation back to null afterwards
        /// leaves ActualShowLocation at false, not at its default of true.
        /// </summary>
        protected void UpdateActualProperty(DependencyProperty localProperty, DependencyProperty actualProperty) {
            var localValue = GetValue(localProperty);
            if(localValue == null)
                return;
            SetValue(actualProperty, localValue);
        }
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, Setup exits when there is no presenter, or
        /// when neither a template nor a selector is set. In either case the presenter keeps
        /// whatever it had before.
        /// </summary>
        void Setup() {
            if(ContentPresenter == null || ContentTemplate == null && ContentTemplateSelector == null)
                return;
            ContentPresenter.Margin = Padding;
            ContentPresenter.Content = ViewModel;
            // A selector takes precedence over a template. With both set, the presenter gets only
            // the selector and its template is cleared. With only a template, the presenter's
            // selector is cleared, so a stale selector from an earlier call cannot override the
            // template.
            if(ContentTemplateSelector != null) {
                ContentPresenter.ContentTemplate = null;
                ContentPresenter.ContentTemplateSelector = ContentTemplateSelector;
            }
            else {
                ContentPresenter.ContentTemplate = ContentTemplate;
                ContentPresenter.ContentTemplateSelector = null;
            }
            // The alignments are copied again on every call, since the presenter may have been
            // recreated since the property callbacks last ran.
            ContentPresenter.VerticalAlignment = VerticalContentAlignment;
            ContentPresenter.HorizontalAlignment = HorizontalContentAlignment;
        }
    }
}
