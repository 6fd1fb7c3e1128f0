// Stand-in for the control suite's re-entrancy lock (absent framework).
using System;
namespace DevExpress.Garsator.Core {
    public class Locker {
        public bool IsLocked { get; private set; }
        public IDisposable Lock() { return default; }
        public void Unlock() { }
        public void Reset() { }
        /// <summary>
        /// DoLockedAction and DoIfNotLocked never run the given action here.
        /// </summary>
        public void DoLockedAction(Action action) { }
        public void DoIfNotLocked(Action action) { }
        public void DoLockedActionIfNotLocked(Action action) { }
        public event EventHandler Unlocked;
        public TResult DoIfNotLocked<TResult>(Func<TResult> action, Func<TResult> lockedAction) { return default; }
        public static implicit operator bool(Locker locker) { return default; }
    }
}
