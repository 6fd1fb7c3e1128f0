// Stand-in for the scheduler's reminders controller, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class RemindersController {
	}
}
