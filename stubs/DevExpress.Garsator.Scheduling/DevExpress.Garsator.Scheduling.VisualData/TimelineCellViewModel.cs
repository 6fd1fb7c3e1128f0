// Stand-in for the scheduler's timeline cell view model (absent framework).
using System.Windows.Input;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimelineCellViewModel : CellViewModel {
		public bool IsWorkTime { get; }
		public bool ShowUpMoreButton { get; }
		public bool ShowDownMoreButton { get; }
		public ICommand GoUpCommand { get; }
		public ICommand GoDownCommand { get; }
	}
}
