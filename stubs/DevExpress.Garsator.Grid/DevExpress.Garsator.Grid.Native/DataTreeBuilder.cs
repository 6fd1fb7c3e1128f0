// Stand-in for the control suite's visual data tree builder (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid.Native {
	public class DataTreeBuilder {
		public IList<ColumnBase> GetFixedLeftColumns() { return default; }
		public IList<ColumnBase> GetFixedNoneColumns() { return default; }
	}
}
