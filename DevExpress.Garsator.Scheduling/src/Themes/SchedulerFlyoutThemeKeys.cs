/*
 * Keys for the appointment flyout. They cover its template, the appointment, the layout control,
 * layout items for start, end, location, reminder, description, resources and images, and a
 * tooltip template.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum SchedulerFlyoutThemeKeys {
        Template,
        Appointment,
        LayoutControl,
        LayoutItem_Start,
        LayoutItem_End,
        LayoutItem_Location,
        LayoutItem_Reminder,
        LayoutItem_Description,
        LayoutItem_Resources,
        LayoutItem_Images,
        ToolTipTemplate
    }
}
