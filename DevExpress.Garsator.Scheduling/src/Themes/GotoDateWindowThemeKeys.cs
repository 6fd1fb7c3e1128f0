/*
 * Keys for the go-to-date window: the window, its OK and Cancel buttons, and a layout item and
 * editor pair for the date and for the show-in choice.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Editors.Filtering;

namespace DevExpress.Garsator.Scheduling.Themes {
    public enum GotoDateWindowThemeKeys {
        /// <summary>
        /// Obsolete, hidden keys are kept in front of their ThemedWindow replacements. Deleting
        /// them would renumber ThemedWindow and every key after it.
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
        LayoutItem_Date,
        Editor_Date,
        LayoutItem_ShowIn,
        Editor_ShowIn
    }
}
