/*
 * Sets up the type-level metadata of SchedulerControl once, in its static constructor. It
 * overrides a few inherited WPF property defaults, registers the control's dependency, read-only
 * and attached properties, then registers its bubbling routed events and the clipboard command
 * bindings. Each registration hands its DependencyProperty, key or RoutedEvent back into a static
 * field, either through an out parameter or by assignment. Most property-changed callbacks forward
 * the old and new values to an instance handler or controller, so the real reaction to a change
 * lives elsewhere in the class. Paired settings such as DefaultBrushProvider and BrushProvider
 * feed one read-only Actual value, which is rebuilt whenever either half changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Data.Async.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Data.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Core.ServerMode;
using DevExpress.Garsator.LayoutControl;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Internal.VisualChildren;
using DevExpress.Garsator.Scheduling.Reporting;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Garsator.Utils.About;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;
using DxBrushProvider = DevExpress.Garsator.Scheduling.Common.IBrushProvider;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.XtraScheduler.Internal;
using DevExpress.XtraScheduler.Internal.Diagnostics;
using DevExpress.Garsator.Scheduling.Localization;
using DevExpress.Garsator.Scheduling.Printing;
using DevExpress.XtraScheduler.Printing.Native;
using DevExpress.Garsator.Bars.Native;
namespace DevExpress.Garsator.Scheduling {
    public partial class SchedulerControl : SchedulerControlBase, ITimeZoneHost, IAppointmentFlyoutProvider {
        /// <summary>
        /// Runs once per application domain, before the first instance is created or any static
        /// member is used. That makes every field assigned below ready by the time a
        /// SchedulerControl is constructed or parsed from XAML. WPF rejects a second registration
        /// of the same property or routed event name for one owner type, so this code must run
        /// exactly once, which the static constructor guarantees.
        /// </summary>
        static SchedulerControl() {
            // Must be assigned before the registration chain. The AllowReminders property reads
            // DefaultAllowReminders as its default value at the moment it is registered, and that
            // value is stored in the property metadata then. If this line moved below the chain,
            // AllowReminders would be registered with whatever value the member held before this
            // assignment. Changing DefaultAllowReminders after the constructor does not alter the
            // registered default.
            DefaultAllowReminders = true;
            // Assigns a new SchedulerTraceSwitch to the shared SchedulerTraceSource. Because this
            // runs in the static constructor, it happens once, when the type is first used, rather
            // than once per control.
            SchedulerTraceSource.TraceSwitch = new SchedulerTraceSwitch();
            // Each Register call creates one property and returns it through its out field, and
            // the chain ends at the lone semicolon. DefaultBrushProvider and BrushProvider share a
            // callback that builds a new CompositeBrushProvider from both current values, so
            // setting either one refreshes ActualBrushProvider; BrushSet works the same way.
            // Scheduler and ActiveView are inherited attached properties, so descendants read the
            // owning control's value down the element tree. The ActiveView callback reaches
            // OnActiveViewChanged only when the target is a SchedulerControl itself. The
            // RemindersCheckInterval callback dereferences appointmentItems, so that field must be
            // assigned before the interval can change.
            DependencyPropertyRegistrator<SchedulerControl>.New()
                .OverrideDefaultStyleKey()
                .OverrideMetadata(DevExpress.Garsator.Bars.BarNameScope.IsScopeOwnerProperty, true)
                .OverrideMetadata(ClipToBoundsProperty, true)
                .OverrideMetadata(FocusableProperty, true)
                .OverrideMetadata(FocusVisualStyleProperty, (Action<SchedulerControl>)null)
                .RegisterReadOnly(x => x.SchedulerPrintAdapter, out SchedulerPrintAdapterPropertyKey, out SchedulerPrintAdapterProperty, null)
            .Register(x => x.DefaultBrushProvider, out DefaultBrushProviderProperty, (DxBrushProvider)null, (x, oldValue, newValue) => x.ActualBrushProvider = new CompositeBrushProvider(x.DefaultBrushProvider, x.BrushProvider))
            .Register(x => x.BrushProvider, out BrushProviderProperty, (DxBrushProvider)null, (x, oldValue, newValue) => x.ActualBrushProvider = new CompositeBrushProvider(x.DefaultBrushProvider, x.BrushProvider))
            .RegisterReadOnly(x => x.ActualBrushProvider, out ActualBrushProviderPropertyKey, out ActualBrushProviderProperty, null)
            .Register(x => x.DefaultBrushSet, out DefaultBrushSetProperty, (BrushSet)null, (x, oldValue, newValue) => x.ActualBrushSet = new CompositeBrushSet(x.DefaultBrushSet, x.BrushSet))
            .Register(x => x.BrushSet, out BrushSetProperty, (BrushSet)null, (x, oldValue, newValue) => x.ActualBrushSet = new CompositeBrushSet(x.DefaultBrushSet, x.BrushSet))
            .RegisterReadOnly(x => x.ActualBrushSet, out ActualBrushSetPropertyKey, out ActualBrushSetProperty, null)
            .RegisterAttached<SchedulerControl, DataTemplate>(x => GetOptionsDefaultContextMenuTemplate(x), out OptionsDefaultContextMenuTemplateProperty, null, (x, oldValue, newValue) => x.OptionsDefaultContextMenu = TemplateHelper.LoadFromTemplate<OptionsContextMenu>(newValue))
            .Register(x => x.OptionsDefaultContextMenu, out OptionsDefaultContextMenuProperty, (OptionsContextMenu)null, (x, oldValue, newValue) => SchedulerComponentHelper.OnPropertyChanged(x, oldValue, newValue), (x, value) => SchedulerComponentHelper.CoerceProperty(x, value, true))
            .RegisterAttached<DependencyObject, SchedulerControl>(x => GetScheduler(x), out SchedulerProperty, null, (Action<DependencyObject>)null, FrameworkPropertyMetadataOptions.Inherits)
            .RegisterAttachedReadOnly<DependencyObject, ViewBase>(x => GetActiveView(x), out ActiveViewPropertyKey, out ActiveViewProperty, null, (x, oldValue, newValue) => (x as SchedulerControl)?.OnActiveViewChanged(oldValue, newValue), FrameworkPropertyMetadataOptions.Inherits)
            .Register(x => x.ActiveViewIndex, out ActiveViewIndexProperty, -1, (x, oldValue, newValue) => x.OnActiveViewIndexChanged(oldValue, newValue), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
            .Register(x => x.ActiveViewType, out ActiveViewTypeProperty, (ViewType?)null, (x, oldValue, newValue) => x.OnActiveViewTypeChanged(oldValue, newValue), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
            .Register(x => x.OptionsContextMenu, out OptionsContextMenuProperty, (OptionsContextMenu)null, (x, oldValue, newValue) => SchedulerComponentHelper.OnPropertyChanged(x, oldValue, newValue), (x, value) => SchedulerComponentHelper.CoerceProperty(x, value, false))
            .Register(x => x.OptionsWindows, out OptionsWindowsProperty, (OptionsWindows)null, (x, oldValue, newValue) => SchedulerComponentHelper.OnPropertyChanged(x, oldValue, newValue), (x, value) => SchedulerComponentHelper.CoerceProperty(x, value, false))
            .Register(x => x.OptionsPrinting, out OptionsPrintingProperty, (OptionsPrinting)null, (x, oldValue, newValue) => SchedulerComponentHelper.OnPropertyChanged(x, oldValue, newValue), (x, value) => SchedulerComponentHelper.CoerceProperty(x, value, false))
            .Register(x => x.Commands, out CommandsProperty, (SchedulerCommands)null, (x, oldValue, newValue) => SchedulerComponentHelper.OnPropertyChanged(x, oldValue, newValue), (x, value) => SchedulerComponentHelper.CoerceProperty(x, value, false))
            .Register(x => x.AllowAppointmentCreate, out AllowAppointmentCreateProperty, true)
            .Register(x => x.AllowAppointmentEdit, out AllowAppointmentEditProperty, true)
            .Register(x => x.AllowAppointmentDelete, out AllowAppointmentDeleteProperty, true)
            .Register(x => x.AllowAppointmentDragBetweenResources, out AllowAppointmentDragBetweenResourcesProperty, true)
            .Register(x => x.AllowAppointmentConflicts, out AllowAppointmentConflictsProperty, true)
            .Register(x => x.AllowAppointmentMultiSelect, out AllowAppointmentMultiSelectProperty, true,((x, oldValue, newValue) => x.OnAllowAppointmentMultiSelectChanged(oldValue, newValue)))
            .Register(x => x.AllowCellMultiSelect, out AllowCellMultiSelectProperty, true, ((x, oldValue, newValue) => x.OnAllowCellMultiSelectChanged(oldValue, newValue)))
            .Register(x => x.AllowInplaceEditor, out AllowInplaceEditorProperty, true)
            .Register(x => x.AllowAppointmentResize, out AllowAppointmentResizeProperty, true)
            .Register(x => x.AllowAppointmentDrag, out AllowAppointmentDragProperty, true)
            .Register(x => x.AllowAppointmentCopy, out AllowAppointmentCopyProperty, true)
            .Register(x => x.AllowReminders, out AllowRemindersProperty, DefaultAllowReminders)
            .Register(x => x.KeepResourceDistanceOnAppointmentDrag, out KeepResourceDistanceOnAppointmentDragProperty, false)
            .Register(x => x.ScrollOnDrag, out ScrollOnDragProperty, ScrollOnDragMode.ScrollAll)
            .Register(x => x.AppointmentDragMode, out AppointmentDragModeProperty, AppointmentDragResizeMode.SnapToCell)
            .Register(x => x.AppointmentResizeMode, out AppointmentResizeModeProperty, AppointmentDragResizeMode.SnapToCell)
            .Register(x => x.ShowOnlyResourceAppointments, out ShowOnlyResourceAppointmentsProperty, false, (x, oldValue, newValue) => x.OnShowOnlyResourceAppointmentsChanged())
            .Register(x => x.ShowOnlyResourceTimeRegions, out ShowOnlyResourceTimeRegionsProperty, false, (x, oldValue, newValue) => x.OnShowOnlyResourceTimeRegionsChanged())
            .Register(x => x.ShowDateNavigationPanel, out ShowDateNavigationPanelProperty, false)
            .Register(x => x.DataSource, out DataSourceProperty, (DataSource)null, (SchedulerControl x, DataSource  oldValue, DataSource  newValue) => x.OnDataSourceChanged(oldValue, newValue))
            .Register(x => x.Start, out StartProperty, default(DateTime), (x, oldValue, newValue) => x.OnStartChanged(oldValue, newValue))
            .Register(x => x.GroupType, out GroupTypeProperty, SchedulerGroupType.None, (x, oldValue, newValue) => x.OnGroupTypeChanged(oldValue, newValue))
            .Register(x => x.FirstDayOfWeek, out FirstDayOfWeekProperty, DayOfWeek.Sunday, (x, oldValue, newValue) => x.OnFirstDayOfWeekChanged(oldValue, newValue))
            .Register(x => x.WorkDays, out WorkDaysProperty, WeekDays.WorkDays, (x, oldValue, newValue) => x.OnWorkDaysChanged(oldValue, newValue))
            .Register(x => x.WorkTime, out WorkTimeProperty, new TimeSpanRange(TimeSpan.FromHours(9), TimeSpan.FromHours(18)), (x, oldValue, newValue) => x.OnWorkTimeChanged(oldValue, newValue))
            .Register(x => x.TimeZone, out TimeZoneProperty, (TimeZoneInfo)null, (x, oldValue, newValue) => x.OnTimeZoneChanged(oldValue, newValue))
            .Register(x => x.AppointmentSearchInterval, out AppointmentSearchIntervalProperty, TimeSpan.FromDays(730))
            .Register(x => x.LimitInterval, out LimitIntervalProperty, DateTimeRangeHelper.ToDateTimeRange(NotificationTimeInterval.FullRange), (x, oldValue, newValue) => x.OnLimitIntervalChanged(oldValue, newValue), (x, value) => x.CoerceLimitInterval(value))
            .Register(x => x.RemindersCheckInterval, out RemindersCheckIntervalProperty, TimeSpan.FromSeconds(5), (x, oldValue, newValue) => x.appointmentItems.RemindersController.UpdateTimerInterval())
            .Register(x => x.DefaultReminderTime, out DefaultReminderTimeProperty, (TimeSpan?)null)
            .Register(x => x.SelectedInterval, out SelectedIntervalProperty, DateTimeRange.Empty, (x, oldValue, newValue) => x.CellSelectionController.OnSelectedIntervalChanged(oldValue, newValue))
            .Register(x => x.SelectedAppointmentsSource, out SelectedAppointmentsSourceProperty, (IList)null, (x, oldValue, newValue) => x.OnSelectedAppointmentsSourceChanged(oldValue, newValue))
            .Register(x => x.SelectedResource, out SelectedResourceProperty, ResourceItemEmpty.Resource, (x, oldValue, newValue) => x.CellSelectionController.OnSelectedResourceChanged(oldValue, newValue))
            .Register(x => x.SelectedResourceSource, out SelectedResourceSourceProperty, (object)null, (x, oldValue, newValue) => x.CellSelectionController.OnSelectedResourceSourceChanged(oldValue, newValue))
            .RegisterReadOnly(x => x.VisibleIntervals, out VisibleIntervalsPropertyKey, out VisibleIntervalsProperty, null)
            .RegisterReadOnly(x => x.IsDataManipulationAllowed, out IsDataManipulationAllowedPropertyKey, out IsDataManipulationAllowedProperty, true, (x, oldValue, newValue) => x.OnIsDataManipulationAllowedChanged(oldValue, newValue))
            .RegisterReadOnly(x => x.ActualGroupType, out ActualGroupTypePropertyKey, out ActualGroupTypeProperty, SchedulerGroupType.None)
            .RegisterAttached<DependencyObject, bool>(x => GetShowBorder(x), out ShowBorderProperty, true, FrameworkPropertyMetadataOptions.Inherits)
            .Register(x => x.CornerRadius, out CornerRadiusProperty, new CornerRadius())
            .Register(x => x.MessageBoxService, out MessageBoxServiceProperty, (IMessageBoxService)null)
            .Register(x => x.CommandBarStyle, out CommandBarStyleProperty, CommandBarStyle.Empty)
            .Register(x => x.ResourceBrushSchemas, out ResourceBrushSchemasProperty, (ResourceBrushSchemaCollection)null)
            .Register(x => x.ResourceColors, out ResourceColorsProperty, default(ColorCollection))
            .Register(x => x.LabelColors, out LabelColorsProperty, default(ColorCollection))
            .Register(x => x.DefaultResourceBrushSchemas, out DefaultResourceBrushSchemasProperty, (ResourceBrushSchemaCollection)null)
            .Register(x => x.DefaultResourceColors, out DefaultResourceColorsProperty, default(ColorCollection))
            .Register(x => x.DefaultLabelColors, out DefaultLabelColorsProperty, default(ColorCollection))
            .Register(x => x.FlyoutContentTemplate, out FlyoutContentTemplateProperty, (DataTemplate)null)
            .Register(x => x.ToolTipContentTemplate, out ToolTipContentTemplateProperty, (DataTemplate)null)
            .Register(x => x.ToolTipMode, out ToolTipModeProperty, ToolTipMode.Flyout)
            .Register(x => x.AppointmentFilterString, out AppointmentFilterStringProperty, String.Empty, (d, o, n) => d.OnFilterStringAppointmentsChanged(o, n))
            .Register(x => x.AppointmentFilterCriteria, out AppointmentFilterCriteriaProperty, (CriteriaOperator)null, (d, o, n) => d.OnFilterCriteriaAppointmentsChanged(o, n))
            .Register(x => x.TimeRegionFilterString, out TimeRegionFilterStringProperty, String.Empty, (d, o, n) => d.OnFilterStringTimeRegionsChanged(o, n))
            .Register(x => x.TimeRegionFilterCriteria, out TimeRegionFilterCriteriaProperty, (CriteriaOperator)null, (d, o, n) => d.OnFilterCriteriaTimeRegionsChanged(o, n))
            ;
            // Every routed event below is registered with RoutingStrategy.Bubble and
            // SchedulerControl as its owner type. When raised, such an event starts at the element
            // that raises it and then travels up through that element's ancestors, so a parent
            // container can handle it as well. The string becomes RoutedEvent.Name and must be
            // unique for this owner type, otherwise the registration throws.
            PopupMenuShowingEvent = EventManager.RegisterRoutedEvent("PopupMenuShowing", RoutingStrategy.Bubble, typeof(PopupMenuShowingEventHandler), typeof(SchedulerControl));
            // From here to EditOccurrenceWindowShowing, each event name ends in WindowShowing and
            // has a handler delegate type named after it. The field, the name string and the
            // delegate type must stay in step. AddHandler rejects a delegate whose type does not
            // match the handler type registered here, so changing the delegate type breaks
            // existing subscribers.
            AppointmentWindowShowingEvent = EventManager.RegisterRoutedEvent("AppointmentWindowShowing", RoutingStrategy.Bubble, typeof(AppointmentWindowShowingEventHandler), typeof(SchedulerControl));
            GotoDateWindowShowingEvent = EventManager.RegisterRoutedEvent("GotoDateWindowShowing", RoutingStrategy.Bubble, typeof(GotoDateWindowShowingEventHandler), typeof(SchedulerControl));
            RecurrenceWindowShowingEvent = EventManager.RegisterRoutedEvent("RecurrenceWindowShowing", RoutingStrategy.Bubble, typeof(RecurrenceWindowShowingEventHandler), typeof(SchedulerControl));
            TimeRulerWindowShowingEvent = EventManager.RegisterRoutedEvent("TimeRulerWindowShowing", RoutingStrategy.Bubble, typeof(TimeRulerWindowShowingEventHandler), typeof(SchedulerControl));
            RemindersWindowShowingEvent = EventManager.RegisterRoutedEvent("RemindersWindowShowing", RoutingStrategy.Bubble, typeof(RemindersWindowShowingEventHandler), typeof(SchedulerControl));
            DeleteOccurrenceWindowShowingEvent = EventManager.RegisterRoutedEvent("DeleteOccurrenceWindowShowing", RoutingStrategy.Bubble, typeof(DeleteOccurrenceWindowShowingEventHandler), typeof(SchedulerControl));
            EditOccurrenceWindowShowingEvent = EventManager.RegisterRoutedEvent("EditOccurrenceWindowShowing", RoutingStrategy.Bubble, typeof(EditOccurrenceWindowShowingEventHandler), typeof(SchedulerControl));
            // CopyingToClipboard, PastingFromClipboard and CustomAllowPastingFromClipboard are
            // registered as three separate events, each with its own handler type. Registering
            // only creates the RoutedEvent identities stored in the static fields. No handler is
            // attached and nothing is raised at this point.
            CopyingToClipboardEvent = EventManager.RegisterRoutedEvent("CopyingToClipboard", RoutingStrategy.Bubble, typeof(SchedulerCopyingToClipboardEventHandler), typeof(SchedulerControl));
            PastingFromClipboardEvent = EventManager.RegisterRoutedEvent("PastingFromClipboard", RoutingStrategy.Bubble, typeof(SchedulerPastingFromClipboardEventHandler), typeof(SchedulerControl));
            CustomAllowPastingFromClipboardEvent = EventManager.RegisterRoutedEvent("CustomAllowPastingFromClipboard", RoutingStrategy.Bubble, typeof(CustomAllowPastingFromClipboardEventHandler), typeof(SchedulerControl));
            // The drag events follow the usual WPF pairing of field and name. For example, the
            // field StartAppointmentDragEvent is registered under the name StartAppointmentDrag,
            // that is, the field name without the Event suffix.
            StartAppointmentDragEvent = EventManager.RegisterRoutedEvent("StartAppointmentDrag", RoutingStrategy.Bubble, typeof(StartAppointmentDragEventHandler), typeof(SchedulerControl));
            QueryContinueAppointmentDragEvent = EventManager.RegisterRoutedEvent("QueryContinueAppointmentDrag", RoutingStrategy.Bubble, typeof(QueryContinueAppointmentDragEventHandler), typeof(SchedulerControl));
            DragAppointmentOverEvent = EventManager.RegisterRoutedEvent("DragAppointmentOver", RoutingStrategy.Bubble, typeof(DragAppointmentOverEventHandler), typeof(SchedulerControl));
            GiveAppointmentDragFeedbackEvent = EventManager.RegisterRoutedEvent("GiveAppointmentDragFeedback", RoutingStrategy.Bubble, typeof(GiveAppointmentDragFeedbackEventHandler), typeof(SchedulerControl));
            DropAppointmentEvent = EventManager.RegisterRoutedEvent("DropAppointment", RoutingStrategy.Bubble, typeof(DropAppointmentEventHandler), typeof(SchedulerControl));
            CompleteAppointmentDragDropEvent = EventManager.RegisterRoutedEvent("CompleteAppointmentDragDrop", RoutingStrategy.Bubble, typeof(CompleteAppointmentDragDropEventHandler), typeof(SchedulerControl));
            // StartAppointmentDragFromOutside gets its own event and handler type rather than
            // reusing StartAppointmentDrag. Handlers for the two must therefore be attached
            // separately, and a handler on one does not see the other.
            StartAppointmentDragFromOutsideEvent = EventManager.RegisterRoutedEvent("StartAppointmentDragFromOutside", RoutingStrategy.Bubble, typeof(StartAppointmentDragFromOutsideEventHandler), typeof(SchedulerControl));
            // The resize events are registered under names that keep the Event suffix, such as
            // StartAppointmentResizeEvent, unlike the drag events above. That string becomes
            // RoutedEvent.Name, so any code that looks an event up by name must use it exactly as
            // written here.
            StartAppointmentResizeEvent = EventManager.RegisterRoutedEvent("StartAppointmentResizeEvent", RoutingStrategy.Bubble, typeof(StartAppointmentResizeEventHandler), typeof(SchedulerControl));
            QueryContinueAppointmentResizeEvent = EventManager.RegisterRoutedEvent("QueryContinueAppointmentResizeEvent", RoutingStrategy.Bubble, typeof(QueryContinueAppointmentResizeEventHandler), typeof(SchedulerControl));
            ResizeAppointmentOverEvent = EventManager.RegisterRoutedEvent("ResizeAppointmentOverEvent", RoutingStrategy.Bubble, typeof(ResizeAppointmentOverEventHandler), typeof(SchedulerControl));
            CommitAppointmentResizeEvent = EventManager.RegisterRoutedEvent("CommitAppointmentResizeEvent", RoutingStrategy.Bubble, typeof(CommitAppointmentResizeEventHandler), typeof(SchedulerControl));
            // CompleteAppointmentResizeEvent is the last of the five resize registrations. Each of
            // the five has its own handler delegate type, so none of their handlers are
            // interchangeable.
            CompleteAppointmentResizeEvent = EventManager.RegisterRoutedEvent("CompleteAppointmentResizeEvent", RoutingStrategy.Bubble, typeof(CompleteAppointmentResizeEventHandler), typeof(SchedulerControl));
            // Called once here, inside the static constructor, so the clipboard command bindings
            // are registered for the type a single time. Moving the call into instance code would
            // repeat the registration for every control that is created.
            SchedulerClipboardController.RegisterClipboardCommandBindings();
            // The appointment data events come in pairs: Adding and Added, Removing and Removed,
            // Editing and Edited, Restoring and Restored. Each event has its own handler delegate
            // type. Like the resize events, their registered names carry the Event suffix, for
            // example AppointmentAddingEvent.
            AppointmentAddingEvent = EventManager.RegisterRoutedEvent("AppointmentAddingEvent", RoutingStrategy.Bubble, typeof(AppointmentAddingEventHandler), typeof(SchedulerControl));
            AppointmentAddedEvent = EventManager.RegisterRoutedEvent("AppointmentAddedEvent", RoutingStrategy.Bubble, typeof(AppointmentAddedEventHandler), typeof(SchedulerControl));
            AppointmentRemovingEvent = EventManager.RegisterRoutedEvent("AppointmentRemovingEvent", RoutingStrategy.Bubble, typeof(AppointmentRemovingEventHandler), typeof(SchedulerControl));
            // Removal is bracketed by AppointmentRemoving and AppointmentRemoved, in the same way
            // as adding, editing and restoring. All eight appointment data events bubble like
            // every other event in this constructor.
            AppointmentRemovedEvent = EventManager.RegisterRoutedEvent("AppointmentRemovedEvent", RoutingStrategy.Bubble, typeof(AppointmentRemovedEventHandler), typeof(SchedulerControl));
            AppointmentEditingEvent = EventManager.RegisterRoutedEvent("AppointmentEditingEvent", RoutingStrategy.Bubble, typeof(AppointmentEditingEventHandler), typeof(SchedulerControl));
            AppointmentEditedEvent = EventManager.RegisterRoutedEvent("AppointmentEditedEvent", RoutingStrategy.Bubble, typeof(AppointmentEditedEventHandler), typeof(SchedulerControl));
            AppointmentRestoringEvent = EventManager.RegisterRoutedEvent("AppointmentRestoringEvent", RoutingStrategy.Bubble, typeof(AppointmentRestoringEventHandler), typeof(SchedulerControl));
            // This is the last registration in the constructor. Once it returns, every field
            // assigned in this constructor holds its property, key or event, and any later
            // instance code reads these same objects.
            AppointmentRestoredEvent = EventManager.RegisterRoutedEvent("AppointmentRestoredEvent", RoutingStrategy.Bubble, typeof(AppointmentRestoredEventHandler), typeof(SchedulerControl));
        }
    }
}
