// Stand-in for the control suite's queue of deferred actions (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Editors {
    public class ImmediateActionsManager {
        public ImmediateActionsManager(FrameworkElement owner) { }
        public void ExecuteActions() { }
        public IAction FindActionOfType(Type type) { return default; }
        public void EnqueueAction(IAction action) { }
        public void EnqueueAction(Action action) { }
    }
}
