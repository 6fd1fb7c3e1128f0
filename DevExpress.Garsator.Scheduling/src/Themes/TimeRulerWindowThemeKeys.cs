/*
 * Keys for the time ruler window: the window, its OK and Cancel buttons, and a layout item and
 * editor pair for the caption, the time zone and the current time.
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
    public enum TimeRulerWindowThemeKeys {
        /// <summary>
        /// The three obsolete, hidden keys keep their leading positions. Because the values are
        /// implicit, this lets ThemedWindow and every key after it keep the same numbers. New code
        /// should use the ThemedWindow keys each one names.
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
        ThemedWindow,
        ThemedWindowButton_Ok,
        ThemedWindowButton_Cancel,
        LayoutItem_Caption,
        Editor_Caption,
        LayoutItem_TimeZone,
        Editor_TimeZone,
        LayoutItem_CurrentTime,
        Editor_CurrentTime
    }
}
