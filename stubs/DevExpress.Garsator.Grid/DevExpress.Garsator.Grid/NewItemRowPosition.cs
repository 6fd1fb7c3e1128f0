// Stand-in for the control suite's new item row positions (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum NewItemRowPosition {
		Bottom
	}
}
