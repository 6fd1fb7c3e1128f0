/*
 * Keys for the parts of the appointment editing window. Subject, location, start time, end time
 * and description each have a layout item key and an editor key, while the all-day and time-zone
 * editors have no layout item key of their own.
 */
using DevExpress.Garsator.Themes;
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Editors.Filtering;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum AppointmentWindowThemeKeys {
        /// <summary>
        /// Window is kept but hidden from IntelliSense and marked obsolete in favor of
        /// ThemedWindow. The values are implicit, so removing or reordering it would change the
        /// number of every key after it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the ThemedWindow key instead.")]
        Window,
        ThemedWindow,
        LayoutItem_Subject,
        Editor_Subject,
        LayoutItem_Location,
        Editor_Location,
        LayoutItem_StartTime,
        Editor_StartDate,
        Editor_StartTime,
        Editor_AllDay,
        LayoutItem_EndTime,
        Editor_EndDate,
        Editor_EndTime,
        Editor_TimeZone,
        LayoutItem_Description,
        Editor_Description,
    }
}
