// Stand-in for the scheduler's date header view model, which the part's sources lack (absent framework).
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class DateHeaderViewModel {
		public IEnumerable<string> DisplayTexts { get; }
		public bool IsToday { get; }
	}
}
