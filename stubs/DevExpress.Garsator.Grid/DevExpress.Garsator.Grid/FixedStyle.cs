// Stand-in for the control suite's column fixing styles (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum FixedStyle {
		None
	}
}
