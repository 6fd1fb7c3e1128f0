// Stand-in for the control suite's native keyboard and mouse state helpers (absent framework).
using DevExpress.Dialogs.Core.Base.Structures;
using DevExpress.Dialogs.Core.ContextMenu;
namespace DevExpress.Garsator.Dialogs.Native.Helpers {
    public static class KeyboardAndMouseHelper {
        public static KeyboardModifiers GetShellKeyboardModifiers() {
            return default;
        }
        public static POINT GetNativeMousePosition() {
            return default;
        }
    }
}
