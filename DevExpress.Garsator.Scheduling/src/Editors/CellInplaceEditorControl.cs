/*
 * Gives the cell in-place editor its own default style key on top of InplaceEditorControl.
 */
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Editors {
    public class CellInplaceEditorControl : InplaceEditorControl {
        static CellInplaceEditorControl() {
            DependencyPropertyRegistrator<CellInplaceEditorControl>.New()
                .OverrideDefaultStyleKey();
        }
    }
}
