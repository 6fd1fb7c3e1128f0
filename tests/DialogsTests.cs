/*
 * Checks that DialogPostponedAction does nothing until Postpone is called, that a later Postpone
 * replaces the parameter, and that one DoIfPostponed consumes it.
 */
using System.Collections.Generic;
using DevExpress.Garsator.Dialogs.Native.Helpers;
using Xunit;

namespace Tests {
    public class DialogsTests {
        [Fact]
        public void PostponedActionRunsOnceWithTheLastPostponedParameter() {
            var calls = new List<int>();
            var action = new DialogPostponedAction<int>(calls.Add);
            action.DoIfPostponed();
            action.Postpone(1);
            action.Postpone(2);
            action.DoIfPostponed();
            // The first call above consumed the postponed parameter, so this one adds nothing.
            action.DoIfPostponed();
            Assert.Equal(new[] { 2 }, calls);
        }
    }
}
