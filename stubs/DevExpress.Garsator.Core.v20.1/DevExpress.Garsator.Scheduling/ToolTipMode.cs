// Stand-in for the scheduler's tooltip modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ToolTipMode {
		ToolTip,
		Flyout
	}
}
