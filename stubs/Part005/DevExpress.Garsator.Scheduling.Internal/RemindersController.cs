// Stand-in for the scheduler's reminders controller (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class RemindersController {
	}
}
