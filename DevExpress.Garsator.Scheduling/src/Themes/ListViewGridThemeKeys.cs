/*
 * Keys for the list view grid, one for each column: type, subject, location, status, label, start,
 * end, reminder, all-day, duration, recurrence and resource.
 */
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Themes;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum ListViewGridThemeKeys {
        GridColumn_Type,
        GridColumn_Subject,
        GridColumn_Location,
        GridColumn_Status,
        GridColumn_Label,
        GridColumn_Start,
        GridColumn_End,
        GridColumn_Reminder,
        GridColumn_AllDay,
        GridColumn_Duration,
        GridColumn_Recurrence,
        GridColumn_Resource,
    }
}
