// Stand-in for the control suite's scheduler appearance style switch values (absent framework).
namespace DevExpress.Garsator.Core {
	public enum SchedulerAppearanceStyle {
		Classic
	}
}
