// Stand-in for the scheduler's interval-and-resource navigation view model, which the part's sources lack (absent framework).
using System.Windows.Input;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class IntervalResourceViewModel {
		public ICommand GoBackCommand { get; }
		public ICommand GoNextCommand { get; }
	}
}
