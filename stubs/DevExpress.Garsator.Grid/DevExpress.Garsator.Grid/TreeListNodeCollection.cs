// Stand-in for the control suite's tree list node collection (absent framework).
using System.Collections.ObjectModel;
namespace DevExpress.Garsator.Grid {
    public class TreeListNodeCollection : Collection<TreeListNode> {
    }
}
