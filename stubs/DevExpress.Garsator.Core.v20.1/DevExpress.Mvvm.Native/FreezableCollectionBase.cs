// Stand-in for the control suite's freezable collection base (absent framework).
using System.Windows;

namespace DevExpress.Mvvm.Native {
	public class FreezableCollectionBase<T> : FreezableCollection<T> where T : DependencyObject {
	}
}
