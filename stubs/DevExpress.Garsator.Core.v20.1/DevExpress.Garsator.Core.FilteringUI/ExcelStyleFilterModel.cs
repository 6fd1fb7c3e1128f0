// Stand-in for the control suite's Excel-style filter model (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Core.FilteringUI {
	public class ExcelStyleFilterModel : FilterModelBase {
		public FilterModelBase SelectedFilterModel { get; set; }
		public IList<FilterModelBase> FilterModels { get; }
	}
}
