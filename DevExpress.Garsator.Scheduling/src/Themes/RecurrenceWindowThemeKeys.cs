/*
 * Keys for the recurrence editing window. Three group boxes hold the appointment timing (start,
 * end, duration and time zone), the recurrence pattern, and the range of recurrence. The pattern
 * has a type selector plus daily, weekly, monthly and yearly editors, and the range is a single
 * recurrence info editor.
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
    public enum RecurrenceWindowThemeKeys {
        /// <summary>
        /// Four obsolete, hidden keys come first, Button_Delete among them. Each points to its
        /// ThemedWindow counterpart, and keeping them here preserves the implicit values of every
        /// key that follows.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the ThemedWindow key instead.")]
        Window,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the ThemedWindowButton_Ok key instead.")]
        Button_Ok,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the ThemedWindowButton_Cancel key instead.")]
        Button_Cancel,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the ThemedWindowButton_Delete key instead.")]
        Button_Delete,
        ThemedWindow,
        ThemedWindowButton_Ok,
        ThemedWindowButton_Cancel,
        ThemedWindowButton_Delete,
        GroupBox_Appointment,
        LayoutItem_Start,
        Editor_Start,
        LayoutItem_End,
        Editor_End,
        LayoutItem_Duration,
        Editor_Duration,
        /// <summary>
        /// Unlike start, end and duration, the time-zone editor has no matching layout item key.
        /// </summary>
        Editor_TimeZone,
        GroupBox_RecurrencePattern,
        Editor_RecurrenceType,
        Editor_DailyRecurrence,
        Editor_WeeklyRecurrence,
        Editor_MonthlyRecurrence,
        Editor_YearlyRecurrence,
        GroupBox_RangeOfRecurrence,
        Editor_RecurrenceInfo
    }
}
