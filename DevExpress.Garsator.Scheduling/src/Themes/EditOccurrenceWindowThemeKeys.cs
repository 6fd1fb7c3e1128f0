/*
 * Keys for the window that asks whether to edit one occurrence or the whole series. They cover the
 * window, its buttons, the header image and message, and the two radio buttons.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum EditOccurrenceWindowThemeKeys {
        /// <summary>
        /// These three keys are obsolete and hidden, and each points to its ThemedWindow
        /// replacement. They stay first so the later implicit values do not shift.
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
        Header_Image,
        Header_Message,
        RadioButton_EditOccurrence,
        RadioButton_EditSeries
    }
}
