// Stand-in for the control suite's reentrancy lock (absent framework).
using System;
namespace DevExpress.Garsator.Dialogs.Native.Helpers {
    public class DialogLocker {
        public bool IsLocked { get; }
        public void Lock() {
        }
        public void UnLock() {
        }
        public void DoLockedAction(Action action) {
        }
        public void DoIfNotLocked(Action action) {
        }
        public void DoLockedActionIfNotLocked(Action action) {
        }
    }
}
