// Stand-in for the control suite's freezable base (absent framework).
namespace DevExpress.Garsator.Core {
	public class FreezableBase {
	}
}
