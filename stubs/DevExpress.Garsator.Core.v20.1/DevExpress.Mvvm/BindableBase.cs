// Stand-in for the control suite's bindable view model base (absent framework).
using System.ComponentModel;

namespace DevExpress.Mvvm {
	public abstract class BindableBase : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
	}
}
