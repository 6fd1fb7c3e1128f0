// Stand-in for the control suite's band column collection contract (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public interface IBandColumnsCollection {
	}
}
