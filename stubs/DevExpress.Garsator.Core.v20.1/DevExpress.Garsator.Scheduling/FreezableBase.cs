// Stand-in for the scheduler's freezable base, which the part's sources lack (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public abstract class FreezableBase : Freezable {
		protected virtual void FreezeCore() { }
		protected override Freezable CreateInstanceCore() { return default; }
	}
}
