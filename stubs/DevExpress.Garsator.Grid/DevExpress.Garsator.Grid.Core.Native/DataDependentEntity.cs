// Stand-in for the control suite's data-dependent entity (absent framework).
namespace DevExpress.Garsator.Grid.Core.Native {
	public class DataDependentEntity {
		public DataDependentEntity AddTotalSummary(object summaryItem) { return default; }
		public DataDependentEntity Update(bool includeItems = false, bool includeAllProperties = false) { return default; }
	}
}
