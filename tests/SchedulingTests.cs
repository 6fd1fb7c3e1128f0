/*
 * Three separate scheduler checks: ScrollInfo.MaxOffset is extent minus viewport and never
 * negative, a reminder with no appointment never alerts, and Direction.Down counts as forward when
 * extending a boundary.
 */
using DevExpress.Garsator.Scheduling;
using DevExpress.Garsator.Scheduling.Panels;
using DevExpress.Garsator.Scheduling.Visual;
using Xunit;

namespace Tests {
    public class SchedulingTests {
        [Fact]
        public void ScrollInfoMaxOffsetIsExtentMinusViewportAndNeverBelowZero() {
            var info = new ScrollInfo { Extent = 500, Viewport = 200 };
            // 500 - 200 gives 300.
            Assert.Equal(300d, info.MaxOffset);
            info.Viewport = 800;
            // 500 - 800 would be -300, which is clamped to 0.
            Assert.Equal(0d, info.MaxOffset);
        }

        [Fact]
        public void ReminderWithoutAppointmentNeverAlerts() {
            var reminder = new ReminderItem();
            // Even a day past its alert time, a reminder created with no appointment cannot alert.
            Assert.False(reminder.CanAlert(reminder.AlertTime.AddDays(1), 60000));
        }

        [Fact]
        public void ExtendBoundaryDownIsForwardAndUpIsBackward() {
            Assert.True(new ReportExtendBoundaryEventArgs(Direction.Down).IsForward);
            Assert.False(new ReportExtendBoundaryEventArgs(Direction.Up).IsForward);
        }
    }
}
