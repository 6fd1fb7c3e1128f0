// Stand-in for the control suite's hidden folders filter (absent framework).
using DevExpress.Dialogs.Core.Items;
namespace DevExpress.Dialogs.Core.Collections {
    public class HiddenFoldersFilter : IFilterInfo {
        public static IFilterInfo Filter { get; }
    }
}
