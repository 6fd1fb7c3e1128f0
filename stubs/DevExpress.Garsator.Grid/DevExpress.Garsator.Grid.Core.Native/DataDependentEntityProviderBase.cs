// Stand-in for the control suite's data-dependent entity provider base (absent framework).
using System;
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid.Core.Native {
	public class DataDependentEntityProviderBase {
		public DataDependentEntityProviderBase(DataViewBase view) { }
		public virtual IEnumerable<DataDependentEntityInfo> GetDataDependentEntityInfo() { return default; }
		protected IEnumerable<DataDependentEntityInfo> GetSummaryDataDependentEntityInfo<T>(IEnumerable<T> summaries, Func<T, DataDependentEntity> getEntity) { return default; }
		protected IEnumerable<DataDependentEntityInfo> GetSortingDataDependentEntityInfo<T>(T[] sortInfo) { return default; }
	}
}
