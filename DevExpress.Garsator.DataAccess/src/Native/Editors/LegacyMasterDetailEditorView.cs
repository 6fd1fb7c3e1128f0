/*
 * Master-detail editor view that differs from its base only by registering its own default style
 * key.
 */
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class LegacyMasterDetailEditorView : MasterDetailEditorViewBase {
        static LegacyMasterDetailEditorView() {
            DependencyPropertyRegistrator<LegacyMasterDetailEditorView>.New()
                .OverrideDefaultStyleKey();
        }
    }
}
