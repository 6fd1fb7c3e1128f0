// Stand-in for the control suite's freezable base (absent framework).
using System.Windows;

namespace DevExpress.Mvvm.Native {
	public abstract class FreezableBase : Freezable {
		public static void ThrowCannotModifyFrozenObject() { }
		protected virtual void FreezeCore() { }
		protected bool SetProperty<T>(ref T storage, T value, string propertyName) { return default; }
		protected override Freezable CreateInstanceCore() { return default; }
	}
}
