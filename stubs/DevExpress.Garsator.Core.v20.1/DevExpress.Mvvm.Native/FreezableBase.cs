// Stand-in for the control suite's freezable base (absent framework).
using System.Windows;

namespace DevExpress.Mvvm.Native {
	public abstract class FreezableBase : Freezable {
		public static void ThrowCannotModifyFrozenObject() { }
		protected virtual void FreezeCore() { }
		protected override Freezable CreateInstanceCore() { return default; }
	}
}
