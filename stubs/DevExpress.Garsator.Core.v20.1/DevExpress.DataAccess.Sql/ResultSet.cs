// Stand-in for the control suite's result schema of a sql data source (absent framework).
using System.Collections.Generic;
using DevExpress.DataAccess.Native;

namespace DevExpress.DataAccess.Sql {
    public class ResultSet {
        public object this[string name] { get { return default; } }
        public bool Contains(string name) { return default; }
        public object Tables { get; set; }
        public void SetTables(object tables) { }
        public void ApplyRelations(IEnumerable<IMasterDetailInfo> relations) { }
    }
}
