// Stand-in for the scheduler's command bar styles (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum CommandBarStyle {
		Empty
	}
}
