// Stand-in for the scheduler's fixed-interval time scale (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling {
	public class FixedTimeScale : TimeScaleBase {
		public FixedTimeScale() { }
		public FixedTimeScale(TimeSpan scale) { }
		public TimeSpan Scale { get; set; }
	}
}
