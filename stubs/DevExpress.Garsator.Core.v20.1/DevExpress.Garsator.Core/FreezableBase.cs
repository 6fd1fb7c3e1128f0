// Stand-in for the control suite's freezable base (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Core {
	public abstract class FreezableBase : Freezable {
	}
}
