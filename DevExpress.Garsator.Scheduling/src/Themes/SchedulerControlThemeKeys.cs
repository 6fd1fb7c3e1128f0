/*
 * Keys for templates and styles inside scheduler views: the scrolling corner, a border template
 * for each view, and appointment container styles in regular and drag forms, with all-day forms
 * for the day view. They also cover group and header separators and the header, time marker and
 * time indicator templates.
 */
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum SchedulerControlThemeKeys {
        ScrollingCornerStyle,
        DayView_BorderTemplate,
        MonthView_BorderTemplate,
        TimelineView_BorderTemplate,
        DayView_AppointmentsContainerStyle,
        DayView_AllDayAppointmentsContainerStyle,
        DayView_DragAppointmentsContainerStyle,
        DayView_AllDayDragAppointmentsContainerStyle,
        MonthView_AppointmentsContainerStyle,
        MonthView_DragAppointmentsContainerStyle,
        TimelineView_AppointmentsContainerStyle,
        TimelineView_DragAppointmentsContainerStyle,
        GroupSeparatorTemplate_Vertical,
        GroupSeparatorTemplate_Horizontal,
        /// <summary>
        /// This key is marked obsolete with an empty message, so using it produces only a generic
        /// warning. It keeps its slot so the keys after it keep their values.
        /// </summary>
        [System.Obsolete("")]
        AllDayAreaSeparatorTemplate,
        DateHeaderSeparatorTemplate_Horizontal,
        ResourceHeaderSeparatorTemplate_Horizontal,
        ResourceHeaderSeparatorTemplate_Vertical,
        TimeRulerHeaderSeparatorTemplate,
        HeaderControlTemplate,
        TimeMarkerControlTemplate,
        TimeIndicatorControlTemplate
    }
}
