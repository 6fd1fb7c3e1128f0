// Stand-in for the scheduler's month cell view model (absent framework).
using System;
using System.Windows.Input;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class MonthCellViewModel : CellViewModel {
		public bool ShowUpMoreButton { get; }
		public bool ShowDownMoreButton { get; }
		public ICommand GoUpCommand { get; }
		public ICommand GoDownCommand { get; }
		public bool IsFirstDayOfMonth { get; }
		public bool IsFirstDayOfYear { get; }
		public DateTime Date { get; }
		public bool IsToday { get; }
	}
}
