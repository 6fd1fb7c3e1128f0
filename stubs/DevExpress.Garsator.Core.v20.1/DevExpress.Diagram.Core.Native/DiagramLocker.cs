// Stand-in for the diagram core's re-entrancy locker (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Serializing.Helpers;
using IInputElement = DevExpress.Diagram.Core.Native.IInputElement;
namespace DevExpress.Diagram.Core.Native {
    public class DiagramLocker {
        /// <summary>
        /// In this stub none of the four members does anything: DoIfNotLocked and DoLockedAction
        /// never invoke the action, and Lock and Unlock keep no state. The library's locker runs
        /// the action.
        /// </summary>
        public void DoIfNotLocked(Action action) { }
        public void Lock() { }
        public void Unlock() { }
        public void DoLockedAction(Action action) { }
    }
}
