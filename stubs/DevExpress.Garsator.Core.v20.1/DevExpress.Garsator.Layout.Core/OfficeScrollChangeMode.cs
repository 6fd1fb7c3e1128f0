// Stand-in for the control suite's scroll step kind (absent framework).
namespace DevExpress.Garsator.Layout.Core {
	public enum OfficeScrollChangeMode {
		Line,
		Page
	}
}
