// Stand-in for the scheduler's time ruler cell view model, which the part's sources lack (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimeRulerCellViewModel {
		public DateTime Time { get; }
		public TimeSpan TimeScale { get; }
		public TimeRuler TimeRuler { get; }
		public bool IsHourBoundary { get; }
		public bool IsTimeDesignatorBoundary { get; }
	}
}
