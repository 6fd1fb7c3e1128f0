/*
 * Gives the appointment in-place editor its own default style key; everything else it does is
 * inherited from InplaceEditorControl.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Scheduling.Editors {
    using System.Windows;
    using System.Windows.Controls;

    public class AppointmentInplaceEditorControl : InplaceEditorControl {
        static AppointmentInplaceEditorControl() {
            DependencyPropertyRegistrator<AppointmentInplaceEditorControl>.New()
                .OverrideDefaultStyleKey();
        }
    }
}
