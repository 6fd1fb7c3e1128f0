// Stand-in for the control suite's row margin control contract (absent framework).
namespace DevExpress.Garsator.Grid {
	public interface IRowMarginControl {
		void Update();
	}
}
