// Stand-in for the scheduler's day cell container view model, which the part's sources lack (absent framework).
using System.Collections;
using System.Windows.Input;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class DayCellContainerViewModel {
		public IList Cells { get; }
		public bool ShowTimeIndicator { get; }
		public bool ShowUpMoreButton { get; }
		public bool ShowDownMoreButton { get; }
		public ICommand GoUpCommand { get; }
		public ICommand GoDownCommand { get; }
	}
}
