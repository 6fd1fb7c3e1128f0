// Stand-in for the control suite's join editor item (absent framework).
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Garsator.DataAccess.Native.Editors;
namespace DevExpress.Mvvm {
    public class JoinEditorItem {
        public bool IsDeletable { get; set; }
        public AliasedItem LeftColumn { get; set; }
        public AliasedItem LeftTable { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        public AliasedItem RightColumn { get; set; }
        public AliasedItem RightTable { get; set; }
        public IDictionary<AliasedItem, IEnumerable<AliasedItem>> Tables { get; set; }
        /// <summary>
        /// Returns null here, whereas the library creates a new join item.
        /// </summary>
        public static JoinEditorItem Create(IDictionary<AliasedItem, IEnumerable<AliasedItem>> tables) { return default; }
    }
}
