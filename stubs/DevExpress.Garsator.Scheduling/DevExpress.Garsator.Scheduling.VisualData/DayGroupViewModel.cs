// Stand-in for the scheduler's day group view model (absent framework).
using System.Collections;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class DayGroupViewModel {
		public IEnumerable DateHeaders { get; }
		public IEnumerable ResourceHeaders { get; }
		public ViewDecorationInfo DecorationInfo { get; }
		public IEnumerable CellContainers { get; }
		public IEnumerable AllDayCellContainers { get; }
	}
}
