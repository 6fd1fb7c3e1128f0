// Stand-in for the control suite's band row (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid {
	public class BandRow {
		public IList<ColumnBase> Columns { get; }
	}
}
