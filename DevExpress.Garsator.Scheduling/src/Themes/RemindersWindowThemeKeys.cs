/*
 * Keys for the reminders window. They cover a header image, subject and description, the reminders
 * editor, the dismiss-all, dismiss, open and snooze buttons, and a labelled snooze editor.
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
    public enum RemindersWindowThemeKeys {
        /// <summary>
        /// Only Window is obsolete here, and the buttons have no ThemedWindow variants.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the ThemedWindow key instead.")]
        Window,
        ThemedWindow,
        Header_Image,
        Header_Subject,
        Header_Description,
        Editor_Reminders,
        Button_DismissAll,
        Button_Dismiss,
        Button_Open,        
        LayoutItemLabel_Snooze,
        Editor_Snooze,
        Button_Snooze
    }
}
