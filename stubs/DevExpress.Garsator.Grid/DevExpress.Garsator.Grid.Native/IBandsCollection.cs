// Stand-in for the control suite's band collection contract (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public interface IBandsCollection {
	}
}
