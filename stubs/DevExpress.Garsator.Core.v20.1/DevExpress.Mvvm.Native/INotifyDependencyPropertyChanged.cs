// Stand-in for the control suite's dependency property change notification contract (absent framework).
using System.Windows;

namespace DevExpress.Mvvm.Native {
	public interface INotifyDependencyPropertyChanged {
		event DependencyPropertyChangedEventHandler DependencyPropertyChanged;
	}
}
