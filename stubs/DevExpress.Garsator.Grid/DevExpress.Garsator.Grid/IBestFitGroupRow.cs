// Stand-in for the control suite's best-fit group row contract (absent framework).
namespace DevExpress.Garsator.Grid {
	public interface IBestFitGroupRow {
	}
}
