// Stand-in for the control suite's lightweight template switches (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum UseLightweightTemplates {
		Row
	}
}
