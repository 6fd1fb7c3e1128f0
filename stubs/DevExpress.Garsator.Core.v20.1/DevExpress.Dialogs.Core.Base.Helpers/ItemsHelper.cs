// Stand-in for the control suite's dialog item and filter string helpers (absent framework).
using DevExpress.Dialogs.Core.Items;
namespace DevExpress.Dialogs.Core.Base.Helpers {
    public static class ItemsHelper {
        public static IFilterInfo[] ParseFilterString(string filter, bool supportMultiDottedExtensions, bool appendExtensionsToFilterDescriptions) {
            return default;
        }
        public static int ConvertToSelectedFilterIndex(int filtersCount, int filterIndex) {
            return default;
        }
        public static int ConvertFromSelectedFilterIndex(int selectedFilterIndex) {
            return default;
        }
        public static string RemoveSensitivePathInformation(string path) {
            return default;
        }
    }
}
