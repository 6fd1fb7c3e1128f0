// Stand-in for the control suite's action postponed while a condition holds (absent framework).
using System;
namespace DevExpress.Garsator.Core.Native {
    public class PostponedAction {
        public PostponedAction(Func<bool> postpone) { }
        public void PerformPostpone(Action action) { }
        public void Perform() { }
        public void PerformForce() { }
        public void PerformForce(object value) { }
    }
}
