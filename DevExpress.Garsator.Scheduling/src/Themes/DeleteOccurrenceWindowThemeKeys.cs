/*
 * Keys for the window that asks whether to delete one occurrence or the whole series. They cover
 * the window, its OK and Cancel buttons, the header image and message, and the two radio buttons.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum DeleteOccurrenceWindowThemeKeys {
        /// <summary>
        /// The first three keys are obsolete and hidden, and each one names its ThemedWindow
        /// replacement. They keep their leading slots so the implicit values of the later keys stay
        /// the same.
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
        RadioButton_DeleteOccurrence,
        RadioButton_DeleteSeries
    }
}
