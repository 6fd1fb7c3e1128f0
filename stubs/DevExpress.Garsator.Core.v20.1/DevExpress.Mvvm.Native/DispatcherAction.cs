// Stand-in for the MVVM helpers' dispatcher-queued action (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm.Native {
    public class DispatcherAction {
        public DispatcherAction(Action action, Func<System.Windows.Threading.Dispatcher> getDispatcher) { }
        /// <summary>
        /// Empty here; the library posts the action to its dispatcher.
        /// </summary>
        public void EnqueueAction() { }
    }
}
