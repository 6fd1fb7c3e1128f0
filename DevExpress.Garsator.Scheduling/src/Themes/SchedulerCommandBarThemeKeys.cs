/*
 * Keys for the scheduler's ribbon command bar. They cover the ribbon templates and control, the
 * default and Appointment categories, the Home and Appointment pages, their groups, and the
 * command items. Item keys follow the pattern Items, page, group, command.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum SchedulerCommandBarThemeKeys {
        /// <summary>
        /// RibbonTemplate and EmptyRibbonTemplate share a line but are separate members with the
        /// values 0 and 1.
        /// </summary>
        RibbonTemplate, EmptyRibbonTemplate,
        RibbonControl,
        Categories_Default,
        Categories_Appointment,
        Pages_Home,
        Pages_Appointment,
        Groups_Home_Appointment,
        Groups_Home_Navigate,
        Groups_Home_Arrange,
        Groups_Home_GroupBy,
        Groups_Home_TimeScale,
        Groups_Home_Layout,
        Groups_Home_Window,
        Groups_Appointment_Actions,
        Groups_Appointment_Options,
        Items_Home_Appointment_NewAppointment,
        Items_Home_Appointment_NewRecurringAppointment,
        Items_Home_Navigate_Backward,
        Items_Home_Navigate_Forward,
        Items_Home_Navigate_GotoToday,
        Items_Home_Arrange_Views,
        Items_Home_GroupBy_GroupByNone,
        Items_Home_GroupBy_GroupByDate,
        Items_Home_GroupBy_GroupByResource,
        Items_Appointment_Actions_Open,
        Items_Appointment_Actions_Delete,
        Items_Appointment_Actions_Cut,
        Items_Appointment_Actions_Copy,
        Items_Appointment_Actions_Paste,
        Items_Appointment_Options_ShowTimeAs,
        Items_Appointment_Options_LabelAs,
        Items_Appointment_Options_Reminder,
        Items_Home_TimeScale_SwitchTimeScale,
        Items_Home_TimeScale_ShowTimeScaleCaptions,
        Items_Home_TimeScale_IntervalCount,
        Items_Home_Layout_ShowWorkTimeOnly,
        Items_Home_Layout_SwitchSnapToCells,
        Items_Home_Window_ShowRemindersWindow,
        /// <summary>
        /// From this key on, Home and Appointment items are interleaved rather than grouped by
        /// page. Declaration order therefore does not follow the page and group naming, and any new
        /// key added here shifts only the values below it.
        /// </summary>
        Items_Appointment_Options_Recurrence,
        Items_Appointment_Actions_EditSeries,
        Items_Appointment_Actions_RestoreOccurrence,
        Items_Home_Appointment_NewAllDayEvent,
        Items_Home_Appointment_NewRecurringEvent,
        Items_Home_Navigate_GotoDate,

        /// <summary>
        /// The keys after the blank line have no Items prefix. They name a cell context menu
        /// command, time ruler customization, time scale and view switching, and the move, copy and
        /// cancel actions for dropped appointments.
        /// </summary>
        CellContextMenu_SwitchTimeScale,
        CustomizeTimeRuler,
        SwitchTimeScale,
        SwitchView,
        MoveAppointmentsOnDrop,
        CopyAppointmentsOnDrop,
        CancelDropAppointments,
    }
}
