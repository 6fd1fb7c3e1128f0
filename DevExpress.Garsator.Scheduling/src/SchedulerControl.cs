/*
 * Declares the public surface of a WPF scheduler control: dependency property identifiers with CLR
 * wrappers for views, data, dates, selection, brushes, editing permissions and printing, plus
 * routed event identifiers for dialog windows, clipboard, drag, resize and appointment changes.
 * Each wrapper reads and writes through GetValue/SetValue on its identifier, so bindings, styles,
 * XAML setters and code all see one stored value. Properties backed by a DependencyPropertyKey are
 * read-only to callers and writable only through that private key. Because of the
 * ContentProperty("Views") attribute, XAML children placed inside the element go to its Views
 * property. The private fields hold instance state such as the template root, item collections,
 * selection controller, timer, predicates and lock flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Automation.Peers;
using DevExpress.Data;
using DevExpress.Data.Async;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Utils;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Printing;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.ReflectionExtensions;
using DevExpress.Garsator.Core.ServerMode;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Serialization;
using DevExpress.Utils.Internal;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Internal;

namespace DevExpress.Garsator.Scheduling {
	#region SchedulerControl
	[ContentProperty("Views")]
    [DXToolboxBrowsable]
    [DevExpress.Utils.ToolboxTabName("DX.20.1: Scheduling")]
    [TemplatePart(Name = PART_Root, Type = typeof(FrameworkElement))]
    [LicenseProvider(typeof(DevExpress.Garsator.Utils.About.DX_WPF_LicenseProvider))]
    public partial class SchedulerControl : SchedulerControlBase, ITimeZoneHost, Visual.IAppointmentFlyoutProvider {
        #region Dependency

        /// <summary>
        /// Public identifier of a read-only dependency property. Bindings and GetValue can read it,
        /// but a SetValue call on this identifier from outside throws, because WPF requires the key
        /// for writes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty SchedulerPrintAdapterProperty;
        /// <summary>
        /// A private static key, so only code inside SchedulerControl can write
        /// SchedulerPrintAdapter. The private setter below is the write path that uses it.
        /// </summary>
        static readonly DependencyPropertyKey SchedulerPrintAdapterPropertyKey;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Reporting.SchedulerPrintAdapter SchedulerPrintAdapter {
            get { return (Reporting.SchedulerPrintAdapter)GetValue(SchedulerPrintAdapterProperty); }
            // Writes through the key rather than the public identifier; that is the only way a
            // read-only dependency property accepts a local value.
            private set { SetValue(SchedulerPrintAdapterPropertyKey, value); }
        }
        #region DefaultBrushProvider
        /// <summary>
        /// The Default, explicit and Actual brush-provider properties share the
        /// Common.IBrushProvider type. Only the explicit BrushProvider is visible in designers,
        /// since this one is hidden from IntelliSense and the property grid.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty DefaultBrushProviderProperty;

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public Common.IBrushProvider DefaultBrushProvider {
            get { return (Common.IBrushProvider)GetValue(DefaultBrushProviderProperty); }
            set { SetValue(DefaultBrushProviderProperty, value); }
        }
        #endregion
        #region BrushProvider
        /// <summary>
        /// Public, settable identifier for the brush provider; any Common.IBrushProvider, including
        /// null, can be assigned through the wrapper.
        /// </summary>
        public static readonly DependencyProperty BrushProviderProperty;

        [Description("")]
        public Common.IBrushProvider BrushProvider {
            get { return (Common.IBrushProvider)GetValue(BrushProviderProperty); }
            set { SetValue(BrushProviderProperty, value); }
        }
        #endregion
        #region ActualBrushProvider
        /// <summary>
        /// Read-only counterpart of the brush provider properties; external code can read or bind
        /// to it but cannot set it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty ActualBrushProviderProperty;
        /// <summary>
        /// Private key that makes ActualBrushProvider writable only from within the class.
        /// </summary>
        static readonly DependencyPropertyKey ActualBrushProviderPropertyKey;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Common.IBrushProvider ActualBrushProvider {
            get { return (Common.IBrushProvider)GetValue(ActualBrushProviderProperty); }
            private set { SetValue(ActualBrushProviderPropertyKey, value); }
        }
        #endregion
        #region DefaultBrushSet
        /// <summary>
        /// Holds a concrete BrushSet and is hidden from both IntelliSense and the property grid.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty DefaultBrushSetProperty;

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public BrushSet DefaultBrushSet {
            get { return (BrushSet)GetValue(DefaultBrushSetProperty); }
            set { SetValue(DefaultBrushSetProperty, value); }
        }
        #endregion
        #region BrushSet
        /// <summary>
        /// Typed as the concrete BrushSet class, unlike ActualBrushSet below, which is typed as the
        /// IBrushSet interface.
        /// </summary>
        public static readonly DependencyProperty BrushSetProperty;

        [Description("Defines a set of brushes used to colorize the scheduler's elements. This is a dependency property.")]
        public BrushSet BrushSet {
            get { return (BrushSet)GetValue(BrushSetProperty); }
            set { SetValue(BrushSetProperty, value); }
        }
        #endregion
        #region ActualBrushSet
        /// <summary>
        /// Read-only and typed as IBrushSet, so it can hold any IBrushSet implementation and is not
        /// limited to the BrushSet class used by BrushSet and DefaultBrushSet.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty ActualBrushSetProperty;
        /// <summary>
        /// Private key that allows only the class to assign ActualBrushSet.
        /// </summary>
        static readonly DependencyPropertyKey ActualBrushSetPropertyKey;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public IBrushSet ActualBrushSet {
            get { return (IBrushSet)GetValue(ActualBrushSetProperty); }
            private set { SetValue(ActualBrushSetPropertyKey, value); }
        }
        #endregion
        #region OptionsDefaultContextMenuTemplate
        /// <summary>
        /// Attached-style property with static accessors but no instance wrapper; it is reached
        /// through GetOptionsDefaultContextMenuTemplate and SetOptionsDefaultContextMenuTemplate.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty OptionsDefaultContextMenuTemplateProperty;
        /// <summary>
        /// A private identifier marked with an attribute that exempts it from the
        /// dependency-property consistency checker.
        /// </summary>
        [DevExpress.Garsator.Core.Native.IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty OptionsDefaultContextMenuProperty;

        /// <summary>
        /// Takes a SchedulerControl rather than a DependencyObject, so these helpers apply the
        /// template value only to scheduler instances. The result is cast to DataTemplate, so a
        /// stored value of another type would throw on read.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static DataTemplate GetOptionsDefaultContextMenuTemplate(SchedulerControl obj) {
            return (DataTemplate)obj.GetValue(OptionsDefaultContextMenuTemplateProperty);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetOptionsDefaultContextMenuTemplate(SchedulerControl obj, DataTemplate value) {
            obj.SetValue(OptionsDefaultContextMenuTemplateProperty, value);
        }
        #endregion
        #region Scheduler
        /// <summary>
        /// Attached property that any DependencyObject can carry to refer to a SchedulerControl.
        /// </summary>
        public static readonly DependencyProperty SchedulerProperty;

        /// <summary>
        /// Casts the stored value to SchedulerControl; a value of any other non-null type would
        /// throw InvalidCastException here.
        /// </summary>
        public static SchedulerControl GetScheduler(DependencyObject obj) {
            return (SchedulerControl)obj.GetValue(SchedulerProperty);
        }
        public static void SetScheduler(DependencyObject obj, SchedulerControl value) {
            obj.SetValue(SchedulerProperty, value);
        }
        #endregion
        #region ActiveView
        /// <summary>
        /// Read-only attached property: readable on any DependencyObject through GetActiveView, but
        /// writable only through the private key.
        /// </summary>
        public static readonly DependencyProperty ActiveViewProperty;
        /// <summary>
        /// The key is private, and so is the static SetActiveView below, so outside code cannot
        /// write ActiveView on any object.
        /// </summary>
        static readonly DependencyPropertyKey ActiveViewPropertyKey;

        public static ViewBase GetActiveView(DependencyObject obj) {
            return (ViewBase)obj.GetValue(ActiveViewProperty);
        }
        /// <summary>
        /// Private static setter that writes through the key; it is the only way shown to store an
        /// active view on an arbitrary DependencyObject.
        /// </summary>
        static void SetActiveView(DependencyObject obj, ViewBase value) {
            obj.SetValue(ActiveViewPropertyKey, value);
        }

        public ViewBase ActiveView {
            get { return (ViewBase)GetValue(ActiveViewProperty); }
            // The internal setter lets code in the same assembly change the active view on the
            // control itself, while the public API stays read-only.
            internal set { SetValue(ActiveViewPropertyKey, value); }
        }
        #endregion
        #region ActiveViewIndex
        /// <summary>
        /// Plain int dependency property. Its wrapper unboxes the stored value, so the registered
        /// type must stay int for the cast to succeed.
        /// </summary>
        public static readonly DependencyProperty ActiveViewIndexProperty;

        [Description("Gets or sets the index of the view currently used by the SchedulerControl to show its data. This is a dependency property.")]
        [Category("View")]
        public int ActiveViewIndex {
            get { return (int)GetValue(ActiveViewIndexProperty); }
            set { SetValue(ActiveViewIndexProperty, value); }
        }
        #endregion
        #region ActiveViewType
        /// <summary>
        /// Nullable ViewType, so null is a distinct valid value alongside every member of the
        /// ViewType enum.
        /// </summary>
        public static readonly DependencyProperty ActiveViewTypeProperty;

        [Description("Returns the active view. This is a dependency property.")]
        [Category("View")]
        public ViewType? ActiveViewType {
            get { return (ViewType?)GetValue(ActiveViewTypeProperty); }
            set { SetValue(ActiveViewTypeProperty, value); }
        }
        #endregion
        #region OptionsContextMenu
        /// <summary>
        /// The options properties hold whole option objects. Replacing the object swaps the
        /// reference stored in the dependency property; editing one of its members leaves the
        /// stored reference unchanged.
        /// </summary>
        public static readonly DependencyProperty OptionsContextMenuProperty;

        [Description("Gets or sets the context menu options. This is a dependency property.")]
        [Category("Options")]
        public OptionsContextMenu OptionsContextMenu {
            get { return (OptionsContextMenu)GetValue(OptionsContextMenuProperty); }
            set { SetValue(OptionsContextMenuProperty, value); }
        }
        #endregion
        #region OptionsWindows
        public static readonly DependencyProperty OptionsWindowsProperty;

        [Description("Gets or sets the options used to customize the scheduler windows.")]
        [Category("Options")]
        public OptionsWindows OptionsWindows {
            get { return (OptionsWindows)GetValue(OptionsWindowsProperty); }
            set { SetValue(OptionsWindowsProperty, value); }
        }
        #endregion
        #region OptionsPrinting
        public static readonly DependencyProperty OptionsPrintingProperty;

        [Description("Specifies options used to customize the Scheduler's printing reports. This is a dependency property.")]
        [Category("Options")]
        public OptionsPrinting OptionsPrinting {
            get { return (OptionsPrinting)GetValue(OptionsPrintingProperty); }
            set { SetValue(OptionsPrintingProperty, value); }
        }
        #endregion
        #region Commands
        /// <summary>
        /// Hidden from the property grid by Browsable(false), but still public and settable.
        /// </summary>
        public static readonly DependencyProperty CommandsProperty;

        [Browsable(false)]
        public SchedulerCommands Commands {
            get { return (SchedulerCommands)GetValue(CommandsProperty); }
            set { SetValue(CommandsProperty, value); }
        }
        #endregion
        #region AllowAppointmentCreate
        /// <summary>
        /// The Allow flags below follow one pattern: a bool dependency property whose wrapper
        /// unboxes GetValue, with all permissions stored and set independently of one another.
        /// </summary>
        public static readonly DependencyProperty AllowAppointmentCreateProperty;

        [Description("Gets or sets whether creating new appointments is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowAppointmentCreate {
            get { return (bool)GetValue(AllowAppointmentCreateProperty); }
            set { SetValue(AllowAppointmentCreateProperty, value); }
        }
        #endregion
        #region AllowAppointmentEdit
        public static readonly DependencyProperty AllowAppointmentEditProperty;

        [Description("Gets or sets whether editing existing appointments is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowAppointmentEdit {
            get { return (bool)GetValue(AllowAppointmentEditProperty); }
            set { SetValue(AllowAppointmentEditProperty, value); }
        }
        #endregion
        #region AllowAppointmentDelete
        public static readonly DependencyProperty AllowAppointmentDeleteProperty;

        [Description("Gets or sets whether deleting appointments is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowAppointmentDelete {
            get { return (bool)GetValue(AllowAppointmentDeleteProperty); }
            set { SetValue(AllowAppointmentDeleteProperty, value); }
        }
        #endregion
        #region AllowAppointmentDragBetweenResources
        /// <summary>
        /// Unlike its neighbours, this flag has no Category attribute, so a categorized property
        /// grid lists it outside the Options group.
        /// </summary>
        public static readonly DependencyProperty AllowAppointmentDragBetweenResourcesProperty;

        [Description("Gets or sets whether dragging appointments between resources is allowed. This is a dependency property.")]
        public bool AllowAppointmentDragBetweenResources {
            get { return (bool)GetValue(AllowAppointmentDragBetweenResourcesProperty); }
            set { SetValue(AllowAppointmentDragBetweenResourcesProperty, value); }
        }
        #endregion
        #region AllowAppointmentConflicts
        public static readonly DependencyProperty AllowAppointmentConflictsProperty;

        [Description("Gets or sets whether sharing the schedule time between two or more appointments is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowAppointmentConflicts {
            get { return (bool)GetValue(AllowAppointmentConflictsProperty); }
            set { SetValue(AllowAppointmentConflictsProperty, value); }
        }
        #endregion
        #region AllowAppointmentMultiSelect
        public static readonly DependencyProperty AllowAppointmentMultiSelectProperty;

        [Description("Gets or sets whether selecting more than one appointment is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowAppointmentMultiSelect {
            get { return (bool)GetValue(AllowAppointmentMultiSelectProperty); }
            set { SetValue(AllowAppointmentMultiSelectProperty, value); }
        }
        #endregion
        #region AllowCellMultiSelect
        public static readonly DependencyProperty AllowCellMultiSelectProperty;

        [Description("Specifies whether selecting multiple time cells is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowCellMultiSelect {
            get { return (bool)GetValue(AllowCellMultiSelectProperty); }
            set { SetValue(AllowCellMultiSelectProperty, value); }
        }
        #endregion
        #region AllowInplaceEditor
        public static readonly DependencyProperty AllowInplaceEditorProperty;

        [Description("Gets or sets whether invoking the inplace editor is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowInplaceEditor {
            get { return (bool)GetValue(AllowInplaceEditorProperty); }
            set { SetValue(AllowInplaceEditorProperty, value); }
        }
        #endregion
        #region AllowAppointmentResize
        public static readonly DependencyProperty AllowAppointmentResizeProperty;

        [Description("Gets or sets whether resizing appointments is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowAppointmentResize {
            get { return (bool)GetValue(AllowAppointmentResizeProperty); }
            set { SetValue(AllowAppointmentResizeProperty, value); }
        }
        #endregion
        #region AllowAppointmentDrag
        /// <summary>
        /// Drag permission is a separate flag from AllowAppointmentDragBetweenResources and
        /// AllowAppointmentCopy; each one is stored and set on its own.
        /// </summary>
        public static readonly DependencyProperty AllowAppointmentDragProperty;

        [Description("Gets or sets whether dragging appointments is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowAppointmentDrag {
            get { return (bool)GetValue(AllowAppointmentDragProperty); }
            set { SetValue(AllowAppointmentDragProperty, value); }
        }
        #endregion
        #region AllowAppointmentCopy
        public static readonly DependencyProperty AllowAppointmentCopyProperty;

        [Description("Gets or sets whether copying appointments is allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowAppointmentCopy {
            get { return (bool)GetValue(AllowAppointmentCopyProperty); }
            set { SetValue(AllowAppointmentCopyProperty, value); }
        }
        #endregion
        #region AllowReminders
        /// <summary>
        /// Its wrapper reads only the dependency property, not the static DefaultAllowReminders
        /// field declared further down.
        /// </summary>
        public static readonly DependencyProperty AllowRemindersProperty;

        [Description("Gets or sets whether appointment reminders are allowed. This is a dependency property.")]
        [Category("Options")]
        public bool AllowReminders {
            get { return (bool)GetValue(AllowRemindersProperty); }
            set { SetValue(AllowRemindersProperty, value); }
        }
        #endregion
        #region KeepResourceDistanceOnAppointmentDrag
        public static readonly DependencyProperty KeepResourceDistanceOnAppointmentDragProperty;

        [Description("Gets or sets whether to keep a visual resource distance between appointments while they are dragged. This is a dependency property.")]
        [Category("Options")]
        public bool KeepResourceDistanceOnAppointmentDrag {
            get { return (bool)GetValue(KeepResourceDistanceOnAppointmentDragProperty); }
            set { SetValue(KeepResourceDistanceOnAppointmentDragProperty, value); }
        }
        #endregion
		#region ScrollOnDrag
		/// <summary>
		/// An enum-valued mode rather than a bool, so scrolling during drag offers more choices
		/// than just on or off.
		/// </summary>
		public static readonly DependencyProperty ScrollOnDragProperty;

        [Description("Specifies whether the user can scroll the scheduler's view area by dragging an appointment to the viewport's border. This is a dependency property.")]
        [Category("Options")]
        public ScrollOnDragMode ScrollOnDrag {
            get { return (ScrollOnDragMode)GetValue(ScrollOnDragProperty); }
            set { SetValue(ScrollOnDragProperty, value); }
        }
		#endregion
		#region AppointmentDragMode
		/// <summary>
		/// Dragging and resizing share the AppointmentDragResizeMode enum but keep separate
		/// properties, so the two operations can snap differently.
		/// </summary>
		public static readonly DependencyProperty AppointmentDragModeProperty;

        [Description("Specifies how an appointment fits in the time cell(s) when dragging it to another time interval. This is a dependency property.")]
        [Category("Options")]
        public AppointmentDragResizeMode AppointmentDragMode {
            get { return (AppointmentDragResizeMode)GetValue(AppointmentDragModeProperty); }
            set { SetValue(AppointmentDragModeProperty, value); }
        }
        #endregion
        #region AppointmentResizeMode
        public static readonly DependencyProperty AppointmentResizeModeProperty;

        [Description("Specifies how an appointment fits in the time cell(s) when modified by dragging its borders. This is a dependency property.")]
        [Category("Options")]
        public AppointmentDragResizeMode AppointmentResizeMode {
            get { return (AppointmentDragResizeMode)GetValue(AppointmentResizeModeProperty); }
            set { SetValue(AppointmentResizeModeProperty, value); }
        }
        #endregion
        #region ShowOnlyResourceAppointments
        /// <summary>
        /// The ShowOnlyResource pair treats appointments and time regions separately; each flag is
        /// its own bool property.
        /// </summary>
        public static readonly DependencyProperty ShowOnlyResourceAppointmentsProperty;

        [Description("Gets or sets whether to hide appointments that are not associated with any resource. This is a dependency property.")]
        [Category("Options")]
        public bool ShowOnlyResourceAppointments {
            get { return (bool)GetValue(ShowOnlyResourceAppointmentsProperty); }
            set { SetValue(ShowOnlyResourceAppointmentsProperty, value); }
        }
        #endregion
        #region ShowOnlyResourceTimeRegions
        public static readonly DependencyProperty ShowOnlyResourceTimeRegionsProperty;

        [Description("")]
        [Category("Options")]
        public bool ShowOnlyResourceTimeRegions {
            get { return (bool)GetValue(ShowOnlyResourceTimeRegionsProperty); }
            set { SetValue(ShowOnlyResourceTimeRegionsProperty, value); }
        }
        #endregion
        #region ShowDateNavigationPanel
        public static readonly DependencyProperty ShowDateNavigationPanelProperty;

        [Description("")]
        [Category("Options")]
        public bool ShowDateNavigationPanel {
            get { return (bool)GetValue(ShowDateNavigationPanelProperty); }
            set { SetValue(ShowDateNavigationPanelProperty, value); }
        }
        #endregion
        #region DataSource
        /// <summary>
        /// ExpandableObjectConverter lets a property grid expand DataSource and edit its nested
        /// members in place.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty;

        [Description("Gets or sets the data source object for the SchedulerControl. This is a dependency property.")]
        [Category("Data")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DataSource DataSource {
            get { return (DataSource)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }
        #endregion
        #region Start
        /// <summary>
        /// A DateTime dependency property; the wrapper stores and returns the value exactly as
        /// given, with no conversion of its Kind.
        /// </summary>
        public static readonly DependencyProperty StartProperty;

        [Description("Gets or sets the SchedulerControl start date. This is a dependency property.")]
        [Category("View")]
        public DateTime Start {
            get { return (DateTime)GetValue(StartProperty); }
            set { SetValue(StartProperty, value); }
        }
        #endregion
        #region GroupType
        /// <summary>
        /// The user-set grouping. ActualGroupType, declared below, has a separate read-only
        /// identifier.
        /// </summary>
        public static readonly DependencyProperty GroupTypeProperty;

        [Description("Gets or sets the type of grouping applied to the Scheduler. This is a dependency property.")]
        [Category("View")]
        public SchedulerGroupType GroupType {
            get { return (SchedulerGroupType)GetValue(GroupTypeProperty); }
            set { SetValue(GroupTypeProperty, value); }
        }
        #endregion
        #region FirstDayOfWeek
        /// <summary>
        /// Uses System.DayOfWeek, whose values run from Sunday (0) to Saturday (6).
        /// </summary>
        public static readonly DependencyProperty FirstDayOfWeekProperty;

        [Description("Gets the day which the SchedulerControl's week starts from.")]
        [Category("View")]
        public DayOfWeek FirstDayOfWeek {
            get { return (DayOfWeek)GetValue(FirstDayOfWeekProperty); }
            set { SetValue(FirstDayOfWeekProperty, value); }
        }
        #endregion
        #region WorkDays
        public static readonly DependencyProperty WorkDaysProperty;

        [Description("Gets or sets days that form a work week. This is a dependency property.")]
        public WeekDays WorkDays {
            get { return (WeekDays)GetValue(WorkDaysProperty); }
            set { SetValue(WorkDaysProperty, value); }
        }
        #endregion
        #region WorkTime
        /// <summary>
        /// The work time is stored as a DevExpress.Mvvm.TimeSpanRange, so one property holds both
        /// ends of the interval.
        /// </summary>
        public static readonly DependencyProperty WorkTimeProperty;

        [Description("Gets or sets the work time interval. This is a dependency property.")]
        public DevExpress.Mvvm.TimeSpanRange WorkTime {
            get { return (DevExpress.Mvvm.TimeSpanRange)GetValue(WorkTimeProperty); }
            set { SetValue(WorkTimeProperty, value); }
        }
        #endregion
        #region TimeZone
        /// <summary>
        /// The type converter lets XAML assign the time zone as a string, which
        /// Common.TimeZoneInfoTypeConverter turns into a TimeZoneInfo. The class implements
        /// ITimeZoneHost.
        /// </summary>
        public static readonly DependencyProperty TimeZoneProperty;

        [Description("Gets or sets the time zone for the Scheduler. This is a dependency property.")]
        [TypeConverter(typeof(Common.TimeZoneInfoTypeConverter))]
        [Category("View")]
        public TimeZoneInfo TimeZone {
            get { return (TimeZoneInfo)GetValue(TimeZoneProperty); }
            set { SetValue(TimeZoneProperty, value); }
        }
        #endregion
        #region AppointmentSearchInterval
        /// <summary>
        /// A TimeSpan, not a day count, even though the description speaks of days; one day is
        /// TimeSpan.FromDays(1).
        /// </summary>
        public static readonly DependencyProperty AppointmentSearchIntervalProperty;        

        [Description("Specifies the time span used by navigation buttons to search for the nearest appointments (in days) to limit it to a reasonable range. This is a dependency property.")]
        public TimeSpan AppointmentSearchInterval {
            get { return (TimeSpan)GetValue(AppointmentSearchIntervalProperty); }
            set { SetValue(AppointmentSearchIntervalProperty, value); }
        }
        #endregion
        #region LimitInterval
        /// <summary>
        /// Identifiers from here to SelectedResourceSource have no CLR wrapper in this declaration;
        /// code reaches them through GetValue and SetValue with the identifier.
        /// </summary>
        public static readonly DependencyProperty LimitIntervalProperty;
        #endregion
        #region RemindersCheckInterval
        public static readonly DependencyProperty RemindersCheckIntervalProperty;
        #endregion
        #region DefaultReminderTime
        public static readonly DependencyProperty DefaultReminderTimeProperty;
        #endregion
        #region SelectedInterval
        public static readonly DependencyProperty SelectedIntervalProperty;
        #endregion
        #region SelectedAppointmentsSource
        public static readonly DependencyProperty SelectedAppointmentsSourceProperty;
        #endregion
        #region SelectedResource
        public static readonly DependencyProperty SelectedResourceProperty;
        #endregion
        #region SelectedResourceSource
        public static readonly DependencyProperty SelectedResourceSourceProperty;
        #endregion
        #region VisibleIntervals
        /// <summary>
        /// Read-only like ActiveView: VisibleIntervals, IsDataManipulationAllowed and
        /// ActualGroupType each pair a public identifier with a private key.
        /// </summary>
        public static readonly DependencyProperty VisibleIntervalsProperty;
        /// <summary>
        /// Only the class can write VisibleIntervals, through this key.
        /// </summary>
        static readonly DependencyPropertyKey VisibleIntervalsPropertyKey;
        #endregion
        #region IsDataManipulationAllowed
        public static readonly DependencyProperty IsDataManipulationAllowedProperty;
        /// <summary>
        /// Only the class can write IsDataManipulationAllowed, through this key.
        /// </summary>
        static readonly DependencyPropertyKey IsDataManipulationAllowedPropertyKey;
        #endregion
        #region ActualGroupType
        public static readonly DependencyProperty ActualGroupTypeProperty;
        /// <summary>
        /// Only the class can write ActualGroupType, through this key; GroupType stays a separate
        /// settable property.
        /// </summary>
        static readonly DependencyPropertyKey ActualGroupTypePropertyKey;
        #endregion
        #region ShowBorder
        /// <summary>
        /// Attached bool property that any DependencyObject can carry, not only the scheduler.
        /// </summary>
        public static readonly DependencyProperty ShowBorderProperty;

        /// <summary>
        /// Unboxes the stored value to bool, so the registered type must stay bool.
        /// </summary>
        public static bool GetShowBorder(DependencyObject obj) {
            return (bool)obj.GetValue(ShowBorderProperty);
        }

        public static void SetShowBorder(DependencyObject obj, bool value) {
            obj.SetValue(ShowBorderProperty, value);
        }
        #endregion
        #region CornerRadius
        public static readonly DependencyProperty CornerRadiusProperty;
        #endregion
        #region MessageBoxService
        public static readonly DependencyProperty MessageBoxServiceProperty;
        #endregion
        #region CommandBarStyle
        public static readonly DependencyProperty CommandBarStyleProperty;
        #endregion
        #region ResourceBrushSchemas
        /// <summary>
        /// The hidden brush-related identifiers come in pairs: ResourceBrushSchemas, ResourceColors
        /// and LabelColors, each with a Default counterpart.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty ResourceBrushSchemasProperty;
        #endregion
        #region ResourceColors
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty ResourceColorsProperty;
        #endregion
        #region LabelColors
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty LabelColorsProperty;
        #endregion
        #region DefaultResourceBrushSchemas
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty DefaultResourceBrushSchemasProperty;
        #endregion
        #region DefaultResourceColors
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty DefaultResourceColorsProperty;
        #endregion
        #region DefaultLabelColors
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static readonly DependencyProperty DefaultLabelColorsProperty;
        #endregion
        #region FlyoutContentTemplate
        /// <summary>
        /// Flyout and tooltip templates and the tooltip mode. The class implements
        /// Visual.IAppointmentFlyoutProvider.
        /// </summary>
        public static readonly DependencyProperty FlyoutContentTemplateProperty;
        #endregion
        #region ToolTipContentTemplate
        public static readonly DependencyProperty ToolTipContentTemplateProperty;
        #endregion
        #region ToolTipMode
        public static readonly DependencyProperty ToolTipModeProperty;
        #endregion
        #region AppointmentFilterString
        /// <summary>
        /// Appointment filtering has two identifiers, a string form and a criteria form, stored as
        /// separate properties.
        /// </summary>
        public static readonly DependencyProperty AppointmentFilterStringProperty;
        #endregion
        #region AppointmentFilterCriteria
        public static readonly DependencyProperty AppointmentFilterCriteriaProperty;
        #endregion
        #region TimeRegionFilterString
        /// <summary>
        /// Time regions get the same string-and-criteria pair as appointments.
        /// </summary>
        public static readonly DependencyProperty TimeRegionFilterStringProperty;
        #endregion
        #region TimeRegionFilterCriteria
        public static readonly DependencyProperty TimeRegionFilterCriteriaProperty;
        #endregion
        #endregion
        
        #region Events
        /// <summary>
        /// Routed event identifiers for the windows the scheduler can show; handlers attach with
        /// AddHandler or the usual routed-event syntax.
        /// </summary>
        public static readonly RoutedEvent PopupMenuShowingEvent;
        public static readonly RoutedEvent AppointmentWindowShowingEvent;
        public static readonly RoutedEvent GotoDateWindowShowingEvent;
        public static readonly RoutedEvent RecurrenceWindowShowingEvent;
        public static readonly RoutedEvent TimeRulerWindowShowingEvent;
        public static readonly RoutedEvent RemindersWindowShowingEvent;
        public static readonly RoutedEvent DeleteOccurrenceWindowShowingEvent;
        public static readonly RoutedEvent EditOccurrenceWindowShowingEvent;

        /// <summary>
        /// Clipboard events for copying, pasting and deciding whether pasting is allowed.
        /// </summary>
        public static readonly RoutedEvent CopyingToClipboardEvent;
        public static readonly RoutedEvent PastingFromClipboardEvent;
        public static readonly RoutedEvent CustomAllowPastingFromClipboardEvent;

        /// <summary>
        /// Drag-and-drop events, from starting a drag through feedback and drop to completion, plus
        /// a separate start for drags that begin outside the control.
        /// </summary>
        public static readonly RoutedEvent StartAppointmentDragEvent;
        public static readonly RoutedEvent QueryContinueAppointmentDragEvent;
        public static readonly RoutedEvent DragAppointmentOverEvent;
        public static readonly RoutedEvent GiveAppointmentDragFeedbackEvent;
        public static readonly RoutedEvent DropAppointmentEvent;
        public static readonly RoutedEvent CompleteAppointmentDragDropEvent;
        public static readonly RoutedEvent StartAppointmentDragFromOutsideEvent;

        /// <summary>
        /// Resize events follow a sequence like drag: start, query-continue, over, commit and
        /// complete.
        /// </summary>
        public static readonly RoutedEvent StartAppointmentResizeEvent;
        public static readonly RoutedEvent QueryContinueAppointmentResizeEvent;
        public static readonly RoutedEvent ResizeAppointmentOverEvent;
        public static readonly RoutedEvent CommitAppointmentResizeEvent;
        public static readonly RoutedEvent CompleteAppointmentResizeEvent;

        /// <summary>
        /// Appointment change notifications come in pairs named -ing and -ed for add, remove, edit
        /// and restore.
        /// </summary>
        public static readonly RoutedEvent AppointmentAddingEvent;
        public static readonly RoutedEvent AppointmentAddedEvent;
        public static readonly RoutedEvent AppointmentRemovingEvent;
        public static readonly RoutedEvent AppointmentRemovedEvent;
        public static readonly RoutedEvent AppointmentEditingEvent;
        public static readonly RoutedEvent AppointmentEditedEvent;
        public static readonly RoutedEvent AppointmentRestoringEvent;
        public static readonly RoutedEvent AppointmentRestoredEvent;
        
        #endregion

        /// <summary>
        /// Instance int counters for drag-drop and resize; each starts at zero.
        /// </summary>
        int newDragDropSubscriptionCount;
        int newResizeSubscriptionCount;
        /// <summary>
        /// Static and mutable, so a change by internal code is seen by every SchedulerControl in
        /// the AppDomain, not just one instance.
        /// </summary>
        internal static bool DefaultAllowReminders = true;
        /// <summary>
        /// Referenced by the TemplatePart attribute on the class, so renaming this constant also
        /// changes the part name declared to tooling. Templates must name their root element to
        /// match it.
        /// </summary>
        const string PART_Root = "PART_Root";

        /// <summary>
        /// Internal reference to a FrameworkElement; it is null until code assigns it.
        /// </summary>
        internal FrameworkElement schedulerRoot;
        /// <summary>
        /// Keys are plain objects, so lookups use each key's Equals and GetHashCode. Dictionary
        /// throws on a null key.
        /// </summary>
        Dictionary<object, AppointmentItem> newWindowAppointmentCache;

        /// <summary>
        /// Two bool flags, both false by default.
        /// </summary>
        bool lockViewsCollectionChanged;
        bool lockActiveViewChanged;
        /// <summary>
        /// Per-instance controller for appointment item selection.
        /// </summary>
        AppointmentItemSelectionController appointmentSelectionController;

        /// <summary>
        /// DispatcherTimer raises Tick on the dispatcher thread it is associated with, so handlers
        /// run on the UI thread and can touch UI elements.
        /// </summary>
        DispatcherTimer currentTimeTimer;
        /// <summary>
        /// Per-instance controller behavior from the Bars namespace.
        /// </summary>
        Bars.ControllerBehavior controllerBehavior;

        /// <summary>
        /// Handler field typed with SchedulerControl as owner, EventArgs as argument and
        /// EventHandler as delegate type.
        /// </summary>
        DevExpress.Data.Utils.WeakEventHandler<SchedulerControl, EventArgs, EventHandler> useTimeChangedWeakEventHandler;
        /// <summary>
        /// Per-item bool predicates for appointments and time regions; each is null until assigned,
        /// so it must be checked before it is invoked.
        /// </summary>
        Func<AppointmentItem, bool> appointmentsPredicate;
        Func<TimeRegionItem, bool> timeRegionsPredicate;
        #region Collections
        /// <summary>
        /// Backing fields for the item collections: views, appointments, resources, labels,
        /// statuses and time regions.
        /// </summary>
        ViewCollection views;
        AppointmentItemCollection appointmentItems;
        ResourceItemCollection resourceItems;
        AppointmentLabelItemCollection labelItems;
        AppointmentStatusItemCollection statusItems;
        TimeRegionItemCollection timeRegionItems;
        /// <summary>
        /// The visible resources are kept twice: a mutable DXObservableCollection and a field of
        /// the read-only DXReadOnlyObservableCollection type with the same element type.
        /// </summary>
        DXObservableCollection<ResourceItem> visibleResources;
        DXReadOnlyObservableCollection<ResourceItem> readOnlyVisibleResources;
        #endregion

        /// <summary>
        /// Per-instance clipboard change listener.
        /// </summary>
        Internal.ClipboardChangeListener clipboardListener;

        /// <summary>
        /// Mouse-capture state as a bool, false by default.
        /// </summary>
        bool isMouseCapturing;
    }
    #endregion
}
