// Stand-in for the control suite's data-dependent entity info (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid.Core.Native {
	public class DataDependentEntityInfo {
		public DataDependentEntityInfo(IEnumerable<string> fieldNames, DataDependentEntity entity) { }
		public DataDependentEntityInfo(IEnumerable<string> fieldNames) { }
	}
}
