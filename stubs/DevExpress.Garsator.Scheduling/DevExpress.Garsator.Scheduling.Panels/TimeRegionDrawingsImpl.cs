// Stand-in for the scheduler's time region drawings cache, which the part's sources lack (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Panels {
	internal class TimeRegionDrawingsImpl {
		public TimeRegionDrawingsImpl(TimeRegionDecorationPanelBase owner, Func<TimeRegionDecorationPanelBase, IEnumerable<TimeRegionViewModelBase>> getRegions) { }
		public void Invalidate() { }
		public bool RecalculateRegionsFill() { return default; }
		public bool EnsureDrawings() { return default; }
		public IList<TimeRegionDecorationDrawing> GetDrawings() { return default; }
	}
}
