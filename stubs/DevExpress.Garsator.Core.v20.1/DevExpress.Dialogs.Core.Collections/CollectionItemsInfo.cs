// Stand-in for the control suite's shell folder items holder (absent framework).
namespace DevExpress.Dialogs.Core.Collections {
    public class CollectionItemsInfo {
        public CollectionLinkCalculationInfo GetCollectionLinkCalculationInfo() {
            return default;
        }
    }
}
