/*
 * Exposes the scheduler's operations as bindable ICommand properties on a component whose owner
 * must be a SchedulerControl. The static constructor registers one dependency property per
 * command, each with a null default. The instance constructor then fills every property with a
 * DelegateCommand that pairs an execute method with a can-execute predicate, where one exists. The
 * execute methods and predicates keep nothing of their own and read everything from the owning
 * scheduler through the Scheduler property: the selected appointments, the active view, the mouse
 * handler and the windows behavior. Most appointment commands act on the current selection, while
 * a few take the command parameter instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.Garsator.Scheduling {
    /// <summary>
    /// Holds no instance fields of its own. Every command reaches the control through Owner, so
    /// each command sees the scheduler's state at the moment it runs, not at construction.
    /// </summary>
    public class SchedulerCommands : SchedulerFreezableComponent {
        /// <summary>
        /// Identifiers for the command properties declared below. They are readonly statics, so
        /// only the static constructor assigns them, through the out parameters of the registrator
        /// chain.
        /// </summary>
        public static readonly DependencyProperty ShowNewAppointmentWindowCommandProperty;
        public static readonly DependencyProperty ShowNewAllDayAppointmentWindowCommandProperty;
        public static readonly DependencyProperty ShowNewRecurringAppointmentWindowCommandProperty;
        public static readonly DependencyProperty ShowNewRecurringAllDayAppointmentWindowCommandProperty;
        public static readonly DependencyProperty GoToTodayCommandProperty;
        public static readonly DependencyProperty GoToDateCommandProperty;
        public static readonly DependencyProperty ShowAppointmentWindowCommandProperty;
        public static readonly DependencyProperty ShowEditRecurrencePatternWindowCommandProperty;
        public static readonly DependencyProperty RestoreOccurrenceCommandProperty;
        public static readonly DependencyProperty ChangeStatusCommandProperty;
        public static readonly DependencyProperty ChangeLabelCommandProperty;
        public static readonly DependencyProperty DeleteAppointmentCommandProperty;
        public static readonly DependencyProperty DeleteAppointmentsCommandProperty;
        public static readonly DependencyProperty SaveNewAppointmentCommandProperty;
        public static readonly DependencyProperty SelectNextAppointmentCommandProperty;
        public static readonly DependencyProperty SelectPrevAppointmentCommandProperty;
        public static readonly DependencyProperty CustomizeTimeRulerCommandProperty;
        public static readonly DependencyProperty ChangeTimeScaleCommandProperty;
        public static readonly DependencyProperty MoveAppointmentsOnDropCommandProperty;
        public static readonly DependencyProperty CopyAppointmentsOnDropCommandProperty;
        public static readonly DependencyProperty CancelDropAppointmentsCommandProperty;
        public static readonly DependencyProperty ShowRemindersWindowCommandProperty;
        public static readonly DependencyProperty ViewZoomInCommandProperty;
        public static readonly DependencyProperty ViewZoomOutCommandProperty;
        public static readonly DependencyProperty NavigateViewBackwardCommandProperty;
        public static readonly DependencyProperty NavigateViewForwardCommandProperty;
        public static readonly DependencyProperty SwitchViewCommandProperty;
        public static readonly DependencyProperty ChangeGroupTypeCommandProperty;
        public static readonly DependencyProperty ChangeSnapToCellsModeCommandProperty;
        public static readonly DependencyProperty ChangeReminderTimeBeforeStartCommandProperty;
        public static readonly DependencyProperty OpenRecurrenceWindowCommandProperty;
        public static readonly DependencyProperty CopyToClipboardCommandProperty;
        public static readonly DependencyProperty PasteFromClipboardCommandProperty;
        public static readonly DependencyProperty CutToClipboardCommandProperty;
        public static readonly DependencyProperty ShowPrintPreviewCommandProperty;
        public static readonly DependencyProperty ShowPrintPreviewDialogCommandProperty;
        public static readonly DependencyProperty ShowRibbonPrintPreviewCommandProperty;
        public static readonly DependencyProperty ShowRibbonPrintPreviewDialogCommandProperty;

        /// <summary>
        /// Each wrapper only forwards to GetValue and SetValue on its identifier. Assigning a
        /// command here, or binding one, replaces the default DelegateCommand that the instance
        /// constructor stores.
        /// </summary>
        [Description("Gets or sets a command used to invoke the Appointment Window for the new appointment.")]
        public ICommand ShowNewAppointmentWindowCommand {
            get { return (ICommand)GetValue(ShowNewAppointmentWindowCommandProperty); }
            set { SetValue(ShowNewAppointmentWindowCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Appointment Window for the new all-day appointment.")]
        public ICommand ShowNewAllDayAppointmentWindowCommand {
            get { return (ICommand)GetValue(ShowNewAllDayAppointmentWindowCommandProperty); }
            set { SetValue(ShowNewAllDayAppointmentWindowCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Appointment Window and Recurrence Window for the new recurring appointment.")]
        public ICommand ShowNewRecurringAppointmentWindowCommand {
            get { return (ICommand)GetValue(ShowNewRecurringAppointmentWindowCommandProperty); }
            set { SetValue(ShowNewRecurringAppointmentWindowCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Appointment Window and Recurrence Window for the new all-day recurring appointment.")]
        public ICommand ShowNewRecurringAllDayAppointmentWindowCommand {
            get { return (ICommand)GetValue(ShowNewRecurringAllDayAppointmentWindowCommandProperty); }
            set { SetValue(ShowNewRecurringAllDayAppointmentWindowCommandProperty, value); }
        }
        [Description("Gets or sets a command used to set the SchedulerControl.Start property to the  current date.")]
        public ICommand GoToTodayCommand {
            get { return (ICommand)GetValue(GoToTodayCommandProperty); }
            set { SetValue(GoToTodayCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Go to Date Window.")]
        public ICommand GoToDateCommand {
            get { return (ICommand)GetValue(GoToDateCommandProperty); }
            set { SetValue(GoToDateCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Appointment Window for the selected appointment.")]
        public ICommand ShowAppointmentWindowCommand {
            get { return (ICommand)GetValue(ShowAppointmentWindowCommandProperty); }
            set { SetValue(ShowAppointmentWindowCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Appointment Window for the recurrence pattern of the selected appointment.")]
        public ICommand ShowEditRecurrencePatternWindowCommand {
            get { return (ICommand)GetValue(ShowEditRecurrencePatternWindowCommandProperty); }
            set { SetValue(ShowEditRecurrencePatternWindowCommandProperty, value); }
        }
        [Description("Gets or sets a command used to call the selected appointment's RestoreOccurrence method.")]
        public ICommand RestoreOccurrenceCommand {
            get { return (ICommand)GetValue(RestoreOccurrenceCommandProperty); }
            set { SetValue(RestoreOccurrenceCommandProperty, value); }
        }
        [Description("Gets or sets a command used to change the AppointmentItem.StatusId value.")]
        public ICommand ChangeStatusCommand {
            get { return (ICommand)GetValue(ChangeStatusCommandProperty); }
            set { SetValue(ChangeStatusCommandProperty, value); }
        }
        [Description("Gets or sets a command used to change the AppointmentItem.LabelId value.")]
        public ICommand ChangeLabelCommand {
            get { return (ICommand)GetValue(ChangeLabelCommandProperty); }
            set { SetValue(ChangeLabelCommandProperty, value); }
        }
        [Description("Gets or sets a command used to delete the selected appointment.")]
        public ICommand DeleteAppointmentCommand {
            get { return (ICommand)GetValue(DeleteAppointmentCommandProperty); }
            set { SetValue(DeleteAppointmentCommandProperty, value); }
        }
        [Description("Gets or sets a command used to delete selected appointments.")]
        public ICommand DeleteAppointmentsCommand {
            get { return (ICommand)GetValue(DeleteAppointmentsCommandProperty); }
            set { SetValue(DeleteAppointmentsCommandProperty, value); }
        }
        [Description("Gets or sets a command used to add the specified appointment to the scheduler's appointment collection.")]
        public ICommand SaveNewAppointmentCommand {
            get { return (ICommand)GetValue(SaveNewAppointmentCommandProperty); }
            set { SetValue(SaveNewAppointmentCommandProperty, value); }
        }
        [Description("Gets or sets a command used to move selection to the next appointment.")]
        public ICommand SelectNextAppointmentCommand {
            get { return (ICommand)GetValue(SelectNextAppointmentCommandProperty); }
            set { SetValue(SelectNextAppointmentCommandProperty, value); }
        }
        [Description("Gets or sets a command used to move selection to the previous appointment.")]
        public ICommand SelectPrevAppointmentCommand {
            get { return (ICommand)GetValue(SelectPrevAppointmentCommandProperty); }
            set { SetValue(SelectPrevAppointmentCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the TimeRuler Window when the mouse hovers over the time ruler.")]
        public ICommand CustomizeTimeRulerCommand {
            get { return (ICommand)GetValue(CustomizeTimeRulerCommandProperty); }
            set { SetValue(CustomizeTimeRulerCommandProperty, value); }
        }
        [Description("Gets or sets a command used to change the view's DayViewBase.TimeScale value.")]
        public ICommand ChangeTimeScaleCommand {
            get { return (ICommand)GetValue(ChangeTimeScaleCommandProperty); }
            set { SetValue(ChangeTimeScaleCommandProperty, value); }
        }
        [Description("Gets or sets a command used to move a dragged appointment to the drop target.")]
        public ICommand MoveAppointmentsOnDropCommand {
            get { return (ICommand)GetValue(MoveAppointmentsOnDropCommandProperty); }
            set { SetValue(MoveAppointmentsOnDropCommandProperty, value); }
        }
        [Description("Gets or sets a command used to copy a dragged appointment to the drop target.")]
        public ICommand CopyAppointmentsOnDropCommand {
            get { return (ICommand)GetValue(CopyAppointmentsOnDropCommandProperty); }
            set { SetValue(CopyAppointmentsOnDropCommandProperty, value); }
        }
        [Description("Gets or sets a command used to cancel a drag-and-drop operation.")]
        public ICommand CancelDropAppointmentsCommand {
            get { return (ICommand)GetValue(CancelDropAppointmentsCommandProperty); }
            set { SetValue(CancelDropAppointmentsCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Reminders Window.")]
        public ICommand ShowRemindersWindowCommand {
            get { return (ICommand)GetValue(ShowRemindersWindowCommandProperty); }
            set { SetValue(ShowRemindersWindowCommandProperty, value); }
        }
        [Description("Gets or sets a command that decreases the time interval displayed in the scheduler so that it can be examined closely.")]
        public ICommand ViewZoomInCommand {
            get { return (ICommand)GetValue(ViewZoomInCommandProperty); }
            set { SetValue(ViewZoomInCommandProperty, value); }
        }
        [Description("Gets or sets a command that increases the time interval displayed in the scheduler for a less detailed view.")]
        public ICommand ViewZoomOutCommand {
            get { return (ICommand)GetValue(ViewZoomOutCommandProperty); }
            set { SetValue(ViewZoomOutCommandProperty, value); }
        }
        [Description("Gets or sets a command that executes the active view's NavigateBackward method.")]
        public ICommand NavigateViewBackwardCommand {
            get { return (ICommand)GetValue(NavigateViewBackwardCommandProperty); }
            set { SetValue(NavigateViewBackwardCommandProperty, value); }
        }
        [Description("Gets or sets a command that executes the active view's NavigateForward method.")]
        public ICommand NavigateViewForwardCommand {
            get { return (ICommand)GetValue(NavigateViewForwardCommandProperty); }
            set { SetValue(NavigateViewForwardCommandProperty, value); }
        }
        [Description("Gets or sets a command used to switch the active view to the first view in a collection which has the specified type.")]
        public ICommand SwitchViewCommand {
            get { return (ICommand)GetValue(SwitchViewCommandProperty); }
            set { SetValue(SwitchViewCommandProperty, value); }
        }
        [Description("Gets or sets a command used to change the SchedulerControl.GroupType value.")]
        public ICommand ChangeGroupTypeCommand {
            get { return (ICommand)GetValue(ChangeGroupTypeCommandProperty); }
            set { SetValue(ChangeGroupTypeCommandProperty, value); }
        }
        [Description("Gets or sets a command used to change the current view's SnapToCells mode.")]
        public ICommand ChangeSnapToCellsModeCommand {
            get { return (ICommand)GetValue(ChangeSnapToCellsModeCommandProperty); }
            set { SetValue(ChangeSnapToCellsModeCommandProperty, value); }
        }
        [Description("Gets or sets a command used to change the ReminderItem.TimeBeforeStart value of the reminder associated with the current appointment.")]
        public ICommand ChangeReminderTimeBeforeStartCommand {
            get { return (ICommand)GetValue(ChangeReminderTimeBeforeStartCommandProperty); }
            set { SetValue(ChangeReminderTimeBeforeStartCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Recurrence Window for the selected appointment.")]
        public ICommand OpenRecurrenceWindowCommand {
            get { return (ICommand)GetValue(OpenRecurrenceWindowCommandProperty); }
            set { SetValue(OpenRecurrenceWindowCommandProperty, value); }
        }
        [Description("Gets or sets a command used to copy selected appointments to the clipboard.")]
        public ICommand CopyToClipboardCommand {
            get { return (ICommand)GetValue(CopyToClipboardCommandProperty); }
            set { SetValue(CopyToClipboardCommandProperty, value); }
        }
        [Description("Gets or sets a command used to paste appointments from the clipboard.")]
        public ICommand PasteFromClipboardCommand {
            get { return (ICommand)GetValue(PasteFromClipboardCommandProperty); }
            set { SetValue(PasteFromClipboardCommandProperty, value); }
        }
        [Description("Gets or sets a command used to cut selected appointments to the clipboard.")]
        public ICommand CutToClipboardCommand {
            get { return (ICommand)GetValue(CutToClipboardCommandProperty); }
            set { SetValue(CutToClipboardCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Print Preview window.")]
        public ICommand ShowPrintPreviewCommand {
            get { return (ICommand)GetValue(ShowPrintPreviewCommandProperty); }
            set { SetValue(ShowPrintPreviewCommandProperty, value); }
        }
        [Description("Gets or sets a command used to invoke the Print Preview dialog.")]
        public ICommand ShowPrintPreviewDialogCommand {
            get { return (ICommand)GetValue(ShowPrintPreviewDialogCommandProperty); }
            set { SetValue(ShowPrintPreviewDialogCommandProperty, value); }
        }
        [Description("")]
        public ICommand ShowRibbonPrintPreviewCommand {
            get { return (ICommand)GetValue(ShowRibbonPrintPreviewCommandProperty); }
            set { SetValue(ShowRibbonPrintPreviewCommandProperty, value); }
        }
        [Description("")]
        public ICommand ShowRibbonPrintPreviewDialogCommand {
            get { return (ICommand)GetValue(ShowRibbonPrintPreviewDialogCommandProperty); }
            set { SetValue(ShowRibbonPrintPreviewDialogCommandProperty, value); }
        }

        /// <summary>
        /// Registers every command property with a null default through a fluent registrator that
        /// returns each new identifier through its out argument. The lambda names the CLR wrapper
        /// that the property is registered for. The defaults are null here because each instance
        /// supplies its own commands in the constructor.
        /// </summary>
        static SchedulerCommands() {
            var dProp = DependencyPropertyRegistrator<SchedulerCommands>.New()
                .OverrideDefaultStyleKey()
                .Register(d => d.ShowNewAppointmentWindowCommand, out ShowNewAppointmentWindowCommandProperty, null)
                .Register(d => d.ShowNewAllDayAppointmentWindowCommand, out ShowNewAllDayAppointmentWindowCommandProperty, null)
                .Register(d => d.ShowNewRecurringAppointmentWindowCommand, out ShowNewRecurringAppointmentWindowCommandProperty, null)
                .Register(d => d.ShowNewRecurringAllDayAppointmentWindowCommand, out ShowNewRecurringAllDayAppointmentWindowCommandProperty, null)
                .Register(d => d.GoToTodayCommand, out GoToTodayCommandProperty, null)
                .Register(d => d.GoToDateCommand, out GoToDateCommandProperty, null)
                .Register(d => d.ShowAppointmentWindowCommand, out ShowAppointmentWindowCommandProperty, null)
                .Register(d => d.ShowEditRecurrencePatternWindowCommand, out ShowEditRecurrencePatternWindowCommandProperty, null)
                .Register(d => d.RestoreOccurrenceCommand, out RestoreOccurrenceCommandProperty, null)
                .Register(d => d.ChangeStatusCommand, out ChangeStatusCommandProperty, null)
                .Register(d => d.ChangeLabelCommand, out ChangeLabelCommandProperty, null)
                .Register(d => d.DeleteAppointmentCommand, out DeleteAppointmentCommandProperty, null)
                .Register(d => d.DeleteAppointmentsCommand, out DeleteAppointmentsCommandProperty, null)
                .Register(d => d.SaveNewAppointmentCommand, out SaveNewAppointmentCommandProperty, null)
                .Register(d => d.SelectNextAppointmentCommand, out SelectNextAppointmentCommandProperty, null)
                .Register(d => d.SelectPrevAppointmentCommand, out SelectPrevAppointmentCommandProperty, null)
                .Register(d => d.CustomizeTimeRulerCommand, out CustomizeTimeRulerCommandProperty, null)
                .Register(d => d.ChangeTimeScaleCommand, out ChangeTimeScaleCommandProperty, null)
                .Register(d => d.MoveAppointmentsOnDropCommand, out MoveAppointmentsOnDropCommandProperty, null)
                .Register(d => d.CopyAppointmentsOnDropCommand, out CopyAppointmentsOnDropCommandProperty, null)
                .Register(d => d.CancelDropAppointmentsCommand, out CancelDropAppointmentsCommandProperty, null)
                .Register(d => d.ShowRemindersWindowCommand, out ShowRemindersWindowCommandProperty, null)
                .Register(d => d.ViewZoomInCommand, out ViewZoomInCommandProperty, null)
                .Register(d => d.ViewZoomOutCommand, out ViewZoomOutCommandProperty, null)
                .Register(d => d.NavigateViewBackwardCommand, out NavigateViewBackwardCommandProperty, null)
                .Register(d => d.NavigateViewForwardCommand, out NavigateViewForwardCommandProperty, null)
                .Register(d => d.SwitchViewCommand, out SwitchViewCommandProperty, null)
                .Register(d => d.ChangeGroupTypeCommand, out ChangeGroupTypeCommandProperty, null)
                .Register(d => d.ChangeSnapToCellsModeCommand, out ChangeSnapToCellsModeCommandProperty, null)
                .Register(d => d.ChangeReminderTimeBeforeStartCommand, out ChangeReminderTimeBeforeStartCommandProperty, null)
                .Register(d => d.OpenRecurrenceWindowCommand, out OpenRecurrenceWindowCommandProperty, null)
                .Register(d => d.CopyToClipboardCommand, out CopyToClipboardCommandProperty, null)
                .Register(d => d.PasteFromClipboardCommand, out PasteFromClipboardCommandProperty, null)
                .Register(d => d.CutToClipboardCommand, out CutToClipboardCommandProperty, null)
                .Register(d => d.ShowPrintPreviewCommand, out ShowPrintPreviewCommandProperty, null)
                .Register(d => d.ShowPrintPreviewDialogCommand, out ShowPrintPreviewDialogCommandProperty, null)
                .Register(d => d.ShowRibbonPrintPreviewCommand, out ShowRibbonPrintPreviewCommandProperty, null)
                .Register(d => d.ShowRibbonPrintPreviewDialogCommand, out ShowRibbonPrintPreviewDialogCommandProperty, null);
        }
        /// <summary>
        /// Creates a separate set of commands for each instance, bound to that instance's methods.
        /// SetCurrentValue sets the effective value without making it a local value, so a command
        /// later assigned through the property, a binding or a style can still take over.
        /// </summary>
        public SchedulerCommands() {
            SetCurrentValue(GoToTodayCommandProperty, new DelegateCommand(GoToToday, CanGoToToday));
            SetCurrentValue(GoToDateCommandProperty, new DelegateCommand(GoToDate, CanGoToDate));
            SetCurrentValue(ShowNewAppointmentWindowCommandProperty, new DelegateCommand(ShowNewAppointmentWindow, CanShowNewAppointmentWindow));
            SetCurrentValue(ShowNewAllDayAppointmentWindowCommandProperty, new DelegateCommand(ShowNewAllDayAppointmentWindow, CanShowNewAllDayAppointmentWindow));
            SetCurrentValue(ShowNewRecurringAppointmentWindowCommandProperty, new DelegateCommand(ShowNewRecurringAppointmentWindow, CanShowNewRecurringAppointmentWindow));
            SetCurrentValue(ShowNewRecurringAllDayAppointmentWindowCommandProperty, new DelegateCommand(ShowNewRecurringAllDayAppointmentWindow, CanShowNewRecurringAllDayAppointmentWindow));
            SetCurrentValue(ShowAppointmentWindowCommandProperty, new DelegateCommand(ShowAppointmentWindow, CanShowAppointmentWindow));
            SetCurrentValue(ShowEditRecurrencePatternWindowCommandProperty, new DelegateCommand(ShowEditRecurrencePatternWindow, CanShowEditRecurrencePatternWindow));
            SetCurrentValue(RestoreOccurrenceCommandProperty, new DelegateCommand(RestoreOccurrence, CanRestoreOccurrence));
            // The status and label commands take an untyped object parameter, so any id value from
            // the view is passed through as is.
            SetCurrentValue(ChangeStatusCommandProperty, new DelegateCommand<object>(ChangeStatus, CanChangeStatus));
            SetCurrentValue(ChangeLabelCommandProperty, new DelegateCommand<object>(ChangeLabel, CanChangeLabel));
            SetCurrentValue(DeleteAppointmentCommandProperty, new DelegateCommand<AppointmentItem>(DeleteAppointment, CanDeleteAppointment));
            SetCurrentValue(DeleteAppointmentsCommandProperty, new DelegateCommand(DeleteAppointments, CanDeleteAppointments));
            // SaveNewAppointment, SelectNextAppointment and SelectPrevAppointment get no
            // predicate, so they report as always executable. They rely on their parameter and on
            // their own guards.
            SetCurrentValue(SaveNewAppointmentCommandProperty, new DelegateCommand<AppointmentItem>(SaveNewAppointment));
            SetCurrentValue(SelectNextAppointmentCommandProperty, new DelegateCommand<AppointmentItem>(SelectNextAppointment));
            SetCurrentValue(SelectPrevAppointmentCommandProperty, new DelegateCommand<AppointmentItem>(SelectPrevAppointment));
            SetCurrentValue(CustomizeTimeRulerCommandProperty, new DelegateCommand(CustomizeTimeRuler, CanCustomizeTimeRuler));
            // The type argument on the generic commands fixes the parameter type that the bound
            // control must supply: a TimeSpan here, and a Type, group type or snap mode further
            // down.
            SetCurrentValue(ChangeTimeScaleCommandProperty, new DelegateCommand<TimeSpan>(ChangeTimeScale, CanChangeTimeScale));
            SetCurrentValue(MoveAppointmentsOnDropCommandProperty, new DelegateCommand(MoveAppointmentsOnDrop, CanMoveAppointmentsOnDrop));
            SetCurrentValue(CopyAppointmentsOnDropCommandProperty, new DelegateCommand(CopyAppointmentsOnDrop, CanCopyAppointmentsOnDrop));
            SetCurrentValue(CancelDropAppointmentsCommandProperty, new DelegateCommand(CancelDropAppointments, CanCancelDropAppointments));
            SetCurrentValue(ShowRemindersWindowCommandProperty, new DelegateCommand(ShowRemindersWindow, CanShowRemindersWindow));
            SetCurrentValue(ViewZoomInCommandProperty, new DelegateCommand(ViewZoomIn, CanViewZoomIn));
            SetCurrentValue(ViewZoomOutCommandProperty, new DelegateCommand(ViewZoomOut, CanViewZoomOut));
            SetCurrentValue(NavigateViewBackwardCommandProperty, new DelegateCommand(NavigateViewBackward, CanNavigateViewBackward));
            SetCurrentValue(NavigateViewForwardCommandProperty, new DelegateCommand(NavigateViewForward, CanNavigateViewForward));
            SetCurrentValue(SwitchViewCommandProperty, new DelegateCommand<Type>(SwitchView, CanSwitchView));
            SetCurrentValue(ChangeGroupTypeCommandProperty, new DelegateCommand<SchedulerGroupType>(ChangeGroupType, CanChangeGroupType));
            SetCurrentValue(ChangeSnapToCellsModeCommandProperty, new DelegateCommand<SnapToCellsMode>(ChangeSnapToCellsMode, CanChangeSnapToCellsMode));
            SetCurrentValue(ChangeReminderTimeBeforeStartCommandProperty, new DelegateCommand<TimeSpan>(ChangeReminderTimeBeforeStart, CanChangeReminderTimeBeforeStart));
            SetCurrentValue(OpenRecurrenceWindowCommandProperty, new DelegateCommand(OpenRecurrenceWindow, CanOpenRecurrenceWindow));
            SetCurrentValue(CopyToClipboardCommandProperty, new DelegateCommand(CopyToClipboard, CanCopyToClipboard));
            // The extra false argument is the library's useCommandManager flag. It stops this
            // command from being requeried on every CommandManager refresh, so its enabled state
            // changes only when CanExecuteChanged is raised for it.
            SetCurrentValue(PasteFromClipboardCommandProperty, new DelegateCommand(PasteFromClipboard, CanPasteFromClipboard, false));
            SetCurrentValue(CutToClipboardCommandProperty, new DelegateCommand(CutToClipboard, CanCutToClipboard));
            // The four print preview commands differ only in the last two flags. The third flag is
            // true for the Dialog variants and the fourth is true for the Ribbon variants. The
            // report template comes from the command parameter.
            SetCurrentValue(ShowPrintPreviewCommandProperty, new DelegateCommand<ReportTemplate>(x => Scheduler.ShowPrintPreview(x, null, false, false)));
            SetCurrentValue(ShowPrintPreviewDialogCommandProperty, new DelegateCommand<ReportTemplate>(x => Scheduler.ShowPrintPreview(x, null, true, false)));
            SetCurrentValue(ShowRibbonPrintPreviewCommandProperty, new DelegateCommand<ReportTemplate>(x => Scheduler.ShowPrintPreview(x, null, false, true)));
            SetCurrentValue(ShowRibbonPrintPreviewDialogCommandProperty, new DelegateCommand<ReportTemplate>(x => Scheduler.ShowPrintPreview(x, null, true, true)));
        }

        /// <summary>
        /// Casts Owner on every access. It throws when Owner is some other type and gives null when
        /// no owner is set. Apart from GoToDate, the command bodies use the result without a null
        /// check, so they assume an owning SchedulerControl.
        /// </summary>
        SchedulerControl Scheduler => (SchedulerControl)Owner;

        /// <summary>
        /// The two flags follow the command name. The first flag is set for the all-day variants
        /// and the second for the recurring ones. The matching predicate passes the same pair, so
        /// the command is enabled exactly when that kind of appointment can be created.
        /// </summary>
        void ShowNewAppointmentWindow() {
            Scheduler.WindowsBehavior.ShowNewAppointmentWindow(false, false);
        }
        bool CanShowNewAppointmentWindow() {
            return AppointmentItemOperationHelper.CanCreateAppointment(Scheduler, false, false);
        }

        void ShowNewAllDayAppointmentWindow() {
            Scheduler.WindowsBehavior.ShowNewAppointmentWindow(true, false);
        }
        bool CanShowNewAllDayAppointmentWindow() {
            return AppointmentItemOperationHelper.CanCreateAppointment(Scheduler, true, false);
        }

        void ShowNewRecurringAppointmentWindow() {
            Scheduler.WindowsBehavior.ShowNewAppointmentWindow(false, true);
        }
        bool CanShowNewRecurringAppointmentWindow() {
            return AppointmentItemOperationHelper.CanCreateAppointment(Scheduler, false, true);
        }

        void ShowNewRecurringAllDayAppointmentWindow() {
            Scheduler.WindowsBehavior.ShowNewAppointmentWindow(true, true);
        }
        bool CanShowNewRecurringAllDayAppointmentWindow() {
            return AppointmentItemOperationHelper.CanCreateAppointment(Scheduler, true, true);
        }

        /// <summary>
        /// Converts the local clock time into the scheduler's ActualTimeZone before navigating, so
        /// "today" is the scheduler's date, not the machine's. For example, at 01:00 local time in
        /// UTC+2 with the scheduler set to UTC, the converted time is 23:00 on the previous day,
        /// and that day is shown.
        /// </summary>
        void GoToToday() {
            Scheduler.GoToDate(TimeZoneEngineBase.ConvertTime(DateTime.Now, TimeZoneEngine.Local, Scheduler.ActualTimeZone));
        }
        /// <summary>
        /// Navigation only needs an active view. It does not depend on the selection.
        /// </summary>
        bool CanGoToToday() {
            return Scheduler.ActiveView != null;
        }

        /// <summary>
        /// Chooses the date that the go-to-date window opens on from the kind of view. List view
        /// uses the scheduler's Start. Agenda view uses the start of its visible interval. Every
        /// other view uses the cell under the mouse. Unlike the other commands, this one guards
        /// against a missing scheduler or view itself.
        /// </summary>
        void GoToDate() {
            if (Scheduler == null || Scheduler.ActiveView == null)
                return;
            var viewBehavior = Scheduler.ActiveViewType;
            // ActiveViewType is nullable. Without a value, the view kind is unknown and no window
            // is shown.
            if (!viewBehavior.HasValue)
                return;
            ViewType viewType = viewBehavior.Value;
            if (viewType == ViewType.ListView) {
                Scheduler.WindowsBehavior.ShowGotoDateWindow(Scheduler.Start.Date);
                return;
            }
            if (viewType == ViewType.AgendaView) {
                // The cast depends on ActiveViewType reporting AgendaView only when the active
                // view object is an AgendaView.
                Scheduler.WindowsBehavior.ShowGotoDateWindow(((AgendaView)Scheduler.ActiveView).VisibleInterval.Start.Date);
                return;
            }
            // For the remaining views, the start date comes from the layout hit info under the
            // mouse. When the pointer is not over the layout, the hit info is null and the command
            // does nothing.
            ISchedulerHitInfo hitInfo = Scheduler.MouseHandler.CurrentLayoutHitInfo;
            if (hitInfo != null)
                Scheduler.WindowsBehavior.ShowGotoDateWindow(hitInfo.ViewModel.Interval.Start.Date);
        }
        bool CanGoToDate() {
            return Scheduler.ActiveView != null;
        }

        /// <summary>
        /// Takes index 0 without checking. The predicate below enables the command only when
        /// exactly one appointment is selected.
        /// </summary>
        void ShowAppointmentWindow() {
            Scheduler.WindowsBehavior.ShowAppointmentWindow(Scheduler.SelectedAppointments[0], false);
        }
        /// <summary>
        /// Zero or several selected appointments disable the command. Otherwise the single
        /// appointment must also pass the helper's edit check.
        /// </summary>
        bool CanShowAppointmentWindow() {
            IList<AppointmentItem> selectedItems = Scheduler.SelectedAppointments;
            if (selectedItems.Count != 1)
                return false;
            return AppointmentItemOperationHelper.CanEditAppointment(Scheduler, selectedItems[0]);
        }

        /// <summary>
        /// Opens the window on the recurrence pattern that the selected occurrence belongs to, not
        /// on the occurrence itself. Edits there therefore apply to the whole series.
        /// </summary>
        void ShowEditRecurrencePatternWindow() {
            Scheduler.WindowsBehavior.ShowAppointmentWindow(Scheduler.GetPattern(Scheduler.SelectedAppointments[0]), false);
        }
        /// <summary>
        /// Adds a recurrence-support check to the single-selection and edit checks used for the
        /// plain appointment window.
        /// </summary>
        bool CanShowEditRecurrencePatternWindow() {
            IList<AppointmentItem> selectedItems = Scheduler.SelectedAppointments;
            if (selectedItems.Count != 1 || !AppointmentItemOperationHelper.IsRecurrenceSupported(Scheduler))
                return false;
            return AppointmentItemOperationHelper.CanEditAppointment(Scheduler, selectedItems[0]);
        }

        /// <summary>
        /// Relies on the predicate to guarantee exactly one selected appointment of an occurrence
        /// type that has a pattern.
        /// </summary>
        void RestoreOccurrence() {
            Scheduler.RestoreAppointment(Scheduler.SelectedAppointments[0]);
        }
        /// <summary>
        /// Enabled only for a single changed or deleted occurrence that can be edited, whose
        /// pattern is found, and where restoring causes no unresolved conflict. The conflict check
        /// compares the appointment with what the pattern produces at the same RecurrenceIndex. For
        /// example, if the third occurrence (index 2) was moved, it is compared with the pattern's
        /// own index-2 slot.
        /// </summary>
        bool CanRestoreOccurrence() {
            IList<AppointmentItem> selectedItems = Scheduler.SelectedAppointments;
            if (selectedItems.Count != 1 || !AppointmentItemOperationHelper.IsRecurrenceSupported(Scheduler))
                return false;
            // This reads the same item as selectedItems[0] above, because the count is already
            // known to be one.
            AppointmentItem appointment = Scheduler.SelectedAppointments[0];
            if ((appointment.Type != AppointmentType.ChangedOccurrence && appointment.Type != AppointmentType.DeletedOccurrence) ||
                !AppointmentItemOperationHelper.CanEditAppointment(Scheduler, appointment))
                return false;
            AppointmentItem pattern = Scheduler.GetPattern(appointment);
            if (pattern == null)
                return false;
            // GetOccurrenceOrException gives the pattern's entry at that index, and
            // AreConflictsResolved decides whether the appointment may return to it.
            return AppointmentItemOperationHelper.AreConflictsResolved(Scheduler, appointment, Scheduler.GetOccurrenceOrException(pattern, appointment.RecurrenceIndex));
        }

        /// <summary>
        /// Applies the status to every selected appointment in a single EditAppointments call. The
        /// lambda sets StatusId on each item that the scheduler hands it.
        /// </summary>
        void ChangeStatus(object statusId) {
            Scheduler.EditAppointments(Scheduler.SelectedAppointments, x => x.StatusId = statusId);
        }
        /// <summary>
        /// The status id itself is not checked. Only whether every selected appointment may be
        /// edited.
        /// </summary>
        bool CanChangeStatus(object statusId) {
            return AppointmentItemOperationHelper.CanEditAppointments(Scheduler, Scheduler.SelectedAppointments);
        }

        /// <summary>
        /// Works like ChangeStatus but sets LabelId on each selected appointment.
        /// </summary>
        void ChangeLabel(object labelId) {
            Scheduler.EditAppointments(Scheduler.SelectedAppointments, x => x.LabelId = labelId);
        }
        bool CanChangeLabel(object labelId) {
            return AppointmentItemOperationHelper.CanEditAppointments(Scheduler, Scheduler.SelectedAppointments);
        }

        /// <summary>
        /// Deletes the appointment passed as the parameter, not the selection. A bound control can
        /// therefore delete an item it shows without selecting it first.
        /// </summary>
        void DeleteAppointment(AppointmentItem appointmentItem) {
            Scheduler.RemoveAppointment(appointmentItem, true);
        }
        bool CanDeleteAppointment(AppointmentItem appointmentItem) {
            return AppointmentItemOperationHelper.CanDeleteAppointment(Scheduler, appointmentItem);
        }

        /// <summary>
        /// Removes the whole current selection at once. The predicate asks the helper whether that
        /// set as a whole may be deleted.
        /// </summary>
        void DeleteAppointments() {
            Scheduler.RemoveAppointments(Scheduler.SelectedAppointments, true);
        }
        bool CanDeleteAppointments() {
            return AppointmentItemOperationHelper.CanDeleteAppointments(Scheduler, Scheduler.SelectedAppointments);
        }

        /// <summary>
        /// Uses the current hit info, not the layout hit info used by GoToDate. It shows the window
        /// only when the pointer is over the ruler and the view model there is a time ruler cell.
        /// In every other case nothing happens.
        /// </summary>
        void CustomizeTimeRuler() {
            ISchedulerHitInfo hitInfo = Scheduler.MouseHandler.CurrentHitInfo;
            if (hitInfo != null && hitInfo.HitTestType == SchedulerHitTestType.Ruler) {
                var timeRulerVM = hitInfo.ViewModel as TimeRulerCellViewModel;
                if (timeRulerVM != null)
                    Scheduler.WindowsBehavior.ShowCustomizeTimeRulerWindow(timeRulerVM.TimeRuler);
            }
        }
        /// <summary>
        /// Always enabled, even when the pointer is not over a ruler. The execute method makes that
        /// check itself.
        /// </summary>
        bool CanCustomizeTimeRuler() { return true; }

        /// <summary>
        /// Only views derived from DayViewBase have a time scale. For any other active view, or
        /// none, the call is silently ignored.
        /// </summary>
        void ChangeTimeScale(TimeSpan timeScale) {
            var dayViewBase = Scheduler.ActiveView as DayViewBase;
            if (dayViewBase != null)
                dayViewBase.TimeScale = timeScale;
        }
        bool CanChangeTimeScale(TimeSpan timeScale) { return true; }

        /// <summary>
        /// The three drop commands finish a drop that the mouse handler is holding pending. Each
        /// passes the effect to apply: Move, Copy, or None to cancel.
        /// </summary>
        void MoveAppointmentsOnDrop() {
            Scheduler.MouseHandler.FinishDropFromCommand(DragDropEffects.Move);
        }
        void CopyAppointmentsOnDrop() {
            Scheduler.MouseHandler.FinishDropFromCommand(DragDropEffects.Copy);
        }
        void CancelDropAppointments() {
            Scheduler.MouseHandler.FinishDropFromCommand(DragDropEffects.None);
        }
        void ShowRemindersWindow() {
            Scheduler.WindowsBehavior.ShowRemindersWindow();
        }

        /// <summary>
        /// Enabled only while the scheduler has at least one triggered reminder to list.
        /// </summary>
        bool CanShowRemindersWindow() {
            return Scheduler.TriggeredReminders.Count > 0;
        }

        /// <summary>
        /// Enablement of the drop commands comes entirely from the mouse handler's state for the
        /// pending drop.
        /// </summary>
        bool CanMoveAppointmentsOnDrop() { return Scheduler.MouseHandler.CanMoveAppointmentsOnDrop; }
        bool CanCopyAppointmentsOnDrop() { return Scheduler.MouseHandler.CanCopyAppointmentsOnDrop; }
        bool CanCancelDropAppointments() { return Scheduler.MouseHandler.CanCancelDropAppointments; }

        /// <summary>
        /// The null check repeats the predicate because Execute can be called without calling
        /// CanExecute first.
        /// </summary>
        void NavigateViewBackward() {
            if (Scheduler.ActiveView != null)
                Scheduler.ActiveView.NavigateBackward();
        }
        bool CanNavigateViewBackward() {
            return Scheduler.ActiveView != null;
        }

        void ViewZoomIn() {
            if (Scheduler.ActiveView != null)
                Scheduler.ActiveView.ZoomIn();
        }
        /// <summary>
        /// The null-conditional call combined with == true turns a missing view into false instead
        /// of null.
        /// </summary>
        bool CanViewZoomIn() {
            return Scheduler.ActiveView?.CanZoomIn() == true;
        }

        void ViewZoomOut() {
            if (Scheduler.ActiveView != null)
                Scheduler.ActiveView.ZoomOut();
        }
        bool CanViewZoomOut() {
            return Scheduler.ActiveView?.CanZoomOut() == true;
        }

        void NavigateViewForward() {
            if (Scheduler.ActiveView != null)
                Scheduler.ActiveView.NavigateForward();
        }
        bool CanNavigateViewForward() {
            return Scheduler.ActiveView != null;
        }

        /// <summary>
        /// Matches on the exact runtime type, so a view whose type only derives from the requested
        /// type does not match. The first matching view in the collection is activated through its
        /// index. A null or unmatched type changes nothing.
        /// </summary>
        void SwitchView(Type type) {
            var view = Scheduler.Views.FirstOrDefault(vd => vd.GetType() == type);
            if (view == null)
                return;
            Scheduler.ActiveViewIndex = Scheduler.Views.IndexOf(view);
        }
        /// <summary>
        /// Uses the same lookup as SwitchView, so the command is enabled exactly when switching
        /// would find a view.
        /// </summary>
        bool CanSwitchView(Type type) {
            var view = Scheduler.Views.FirstOrDefault(vd => vd.GetType() == type);
            return view != null;
        }

        /// <summary>
        /// Always enabled. Any group type value that the parameter carries is assigned directly.
        /// </summary>
        void ChangeGroupType(SchedulerGroupType groupType) {
            Scheduler.GroupType = groupType;
        }
        bool CanChangeGroupType(SchedulerGroupType groupType) {
            return true;
        }

        /// <summary>
        /// The active view may expose a DayViewBase, a TimelineView or both. Each one present gets
        /// the mode, and views with neither are left unchanged.
        /// </summary>
        void ChangeSnapToCellsMode(SnapToCellsMode snapMode) {
            if (Scheduler.ActiveView == null)
                return;
            if (Scheduler.ActiveView.DayViewBase != null)
                Scheduler.ActiveView.DayViewBase.SnapToCellsMode = snapMode;
            if (Scheduler.ActiveView.TimelineView != null)
                Scheduler.ActiveView.TimelineView.SnapToCellsMode = snapMode;
        }
        /// <summary>
        /// Enabled only when the active view exposes at least one of the two snapping views that
        /// ChangeSnapToCellsMode writes to.
        /// </summary>
        bool CanChangeSnapToCellsMode(SnapToCellsMode spanMode) {
            ViewBase view = Scheduler.ActiveView;
            return view != null && (view.DayViewBase != null || view.TimelineView != null);
        }

        /// <summary>
        /// TimeSpan.MinValue is the value that means "no reminder". It clears all reminders. Any
        /// other span sets the lead time, creating a ReminderItem first when the appointment has
        /// none. For example, 15 minutes on an appointment without reminders adds one with a
        /// TimeBeforeStart of 15 minutes.
        /// </summary>
        void ChangeReminderTimeBeforeStart(TimeSpan span) {
            AppointmentItem appointment = Scheduler.SelectedAppointments[0];
            // Computed once outside the edit lambda, so the same decision applies to the
            // appointment that EditAppointments passes back.
            bool hasReminder = span != TimeSpan.MinValue;
            Scheduler.EditAppointments(new[] { appointment }, x => {
                if (hasReminder) {
                    if (!x.HasReminder)
                        x.Reminder = new ReminderItem();
                    x.Reminder.TimeBeforeStart = span;
                }
                else
                    x.Reminders.Clear();
            });
        }
        /// <summary>
        /// Requires exactly one selected appointment, which the execute method reads at index 0,
        /// and reminders enabled on the scheduler. The span is not checked.
        /// </summary>
        bool CanChangeReminderTimeBeforeStart(TimeSpan span) {
            return Scheduler.SelectedAppointments.Count == 1 && Scheduler.AllowReminders;
        }

        /// <summary>
        /// When the selection belongs to a series, the window opens on its pattern. When GetPattern
        /// returns null, the appointment itself is used, so a plain appointment can be made
        /// recurring.
        /// </summary>
        void OpenRecurrenceWindow() {
            AppointmentItem appointment = Scheduler.SelectedAppointments[0];
            Scheduler.WindowsBehavior.ShowRecurrenceWindow(null, Scheduler.GetPattern(appointment) ?? appointment);
        }
        /// <summary>
        /// A data source whose appointment mappings report no recurrence support disables the
        /// command. When there is no data source or no mappings, this check passes and only the
        /// selection and edit checks apply.
        /// </summary>
        bool CanOpenRecurrenceWindow() {
            if (Scheduler.DataSource != null && Scheduler.DataSource.AppointmentMappings != null && !Scheduler.DataSource.AppointmentMappings.SupportsRecurrence)
                return false;
            return Scheduler.SelectedAppointments.Count == 1 && AppointmentItemOperationHelper.CanEditAppointment(Scheduler, Scheduler.SelectedAppointments[0]);
        }

        /// <summary>
        /// Builds the navigation order from every appointment view model in the active view.
        /// Distinct keeps one entry for an appointment that appears in several view models. The
        /// list is ordered by Start, and among equal starts the longer one comes first. For
        /// example, 9:00 lasting two hours precedes 9:00 lasting thirty minutes. The delegate picks
        /// the neighbour in that list.
        /// </summary>
        void SelectPrevNextAppointment(Func<IList<AppointmentItem>, AppointmentItem> getNearestAppointment) {
            ViewBase view = Scheduler.ActiveView;
            if (view == null || view.VisualData == null)
                return;
            IEnumerable<AppointmentViewModel> allAppointments = view.VisualData.AllAppointments;
            IList<AppointmentItem> appointments = allAppointments.Select(appointmentViewModel => appointmentViewModel.Appointment).Distinct().OrderBy(appointmentItem => appointmentItem.Start).ThenByDescending(appointmentItem => appointmentItem.Duration).ToList();
            // With nothing visible there is nothing to step to, so the selection is left alone.
            if (appointments == null || appointments.Count == 0)
                return;
            AppointmentItem nearestAppointment = getNearestAppointment(appointments);
            // A null choice means the end of the list was reached, and the current selection is
            // kept.
            if (nearestAppointment == null)
                return;
            // Clears and then adds, so the selection ends up holding exactly the chosen
            // appointment.
            ObservableCollection<AppointmentItem> selectedAppointments = Scheduler.SelectedAppointments;
            selectedAppointments.Clear();
            selectedAppointments.Add(nearestAppointment);
        }
        /// <summary>
        /// IndexOf gives -1 for a null or non-visible current appointment. Because -1 is never the
        /// last index of a non-empty list, the first appointment is then selected. For example,
        /// with three appointments and no current one, the index becomes 0. From the last
        /// appointment, null is returned and nothing changes.
        /// </summary>
        void SelectNextAppointment(AppointmentItem current) {
            SelectPrevNextAppointment(appointments => {
                int currentIndex = appointments.IndexOf(current);
                if (currentIndex != (appointments.Count - 1))
                    return appointments[++currentIndex];
                return null;
            });
        }
        /// <summary>
        /// From the first appointment, or from one not in the list (index -1), the index is not
        /// above zero, so null is returned and the selection stays as it is.
        /// </summary>
        void SelectPrevAppointment(AppointmentItem current) {
            SelectPrevNextAppointment(appointments => {
                int currentIndex = appointments.IndexOf(current);
                if (currentIndex > 0)
                    return appointments[--currentIndex];
                return null;
            });
        }

        /// <summary>
        /// Adds the appointment passed as the parameter to the scheduler. It has no predicate, so
        /// the command is always enabled.
        /// </summary>
        void SaveNewAppointment(AppointmentItem appointment) {
            Scheduler.AddAppointment(appointment);
        }

        /// <summary>
        /// The clipboard commands delegate both execution and enablement to
        /// SchedulerClipboardController, passing the owning scheduler.
        /// </summary>
        void CopyToClipboard() {
            SchedulerClipboardController.CopyToClipboard(Scheduler);
        }
        bool CanCopyToClipboard() {
            return SchedulerClipboardController.CanCopyToClipboard(Scheduler);
        }
        void PasteFromClipboard() {
            SchedulerClipboardController.PasteFromClipboard(Scheduler);
        }
        bool CanPasteFromClipboard() {
            return SchedulerClipboardController.CanPasteFromClipboard(Scheduler);
        }
        void CutToClipboard() {
            SchedulerClipboardController.CutToClipboard(Scheduler);
        }
        bool CanCutToClipboard() {
            return SchedulerClipboardController.CanCutToClipboard(Scheduler);
        }
    }
}
