// Stand-in for the control suite's grid menu kinds (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum GridMenuType {
		GroupPanel
	}
}
