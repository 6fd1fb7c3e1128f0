using DevExpress.Garsator.Scheduling;
using DevExpress.Garsator.Scheduling.Panels;
using Xunit;

namespace Tests {
    public class Part005Tests {
        [Fact]
        public void ScrollInfoMaxOffsetIsExtentMinusViewportAndNeverBelowZero() {
            var info = new ScrollInfo { Extent = 500, Viewport = 200 };
            Assert.Equal(300d, info.MaxOffset);
            info.Viewport = 800;
            Assert.Equal(0d, info.MaxOffset);
        }

        [Fact]
        public void ReminderWithoutAppointmentNeverAlerts() {
            var reminder = new ReminderItem();
            Assert.False(reminder.CanAlert(reminder.AlertTime.AddDays(1), 60000));
        }
    }
}
