// Stand-in for the scheduler's property change notification base, which the part's sources lack (absent framework).
using System.ComponentModel;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class NotifyPropertyChangedBase : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
	}
}
