/*
 * Declares a contract that exposes data member names, group names and a list of items. It also
 * creates leaf items from a value and group items from a group level.
 */
using System.Collections.Generic;
namespace DevExpress.TreeMap.Native {
    public interface IFlatDataAdapter {
        string DataMember { get; }
        string ValueDataMember { get; }
        string LabelDataMember { get; }
        IEnumerable<string> Groups { get; }
        IList<IHierarchicalItem> Items { get; }
        IHierarchicalItem CreateItem(double value, object label, object tag);
        IHierarchicalItem CreateGroupItem(int groupLevel, object label, object tag);
        void UpdateData();
    }
}
