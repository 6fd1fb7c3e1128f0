/*
 * Keys for the scheduler's main template, its default context menu options, a button and date
 * navigation panel template, and one template per view layout. Day and month views each have
 * separate group-by-resource and group-by-date variants.
 */
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum SchedulerCommonThemeKeys {
        Template,
        ContextMenu_DefaultOptions,
        DayViewGroupByResourceTemplate,
        DayViewGroupByDateTemplate,
        MonthViewGroupByResourceTemplate,
        MonthViewGroupByDateTemplate,
        TimelineViewTemplate,
        TimelineViewAutoHeightTemplate,
        AgendaViewTemplate,
        ListViewTemplate,
        ButtonTemplate,
        DateNavigationPanelTemplate
    }
}
