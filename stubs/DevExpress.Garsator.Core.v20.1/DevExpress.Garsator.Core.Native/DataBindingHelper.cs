// Stand-in for the control suite's data source helpers (absent framework).
using System.Collections;
namespace DevExpress.Garsator.Core.Native {
    public static class DataBindingHelper {
        public static IList ExtractDataSourceFromCollectionView(object dataSource, ItemPropertyNotificationMode itemPropertyNotificationMode) { return default; }
        public static IList ExtractDataSource(object dataSource, bool useExtendedDataView, bool withoutGrouping, bool allowLiveDataShaping) { return default; }
    }
}
