// Stand-in for the control suite's editor contract (absent framework).
namespace DevExpress.Garsator.Editors {
	public interface IBaseEdit {
	}
}
