// Stand-in for the control suite's sql result schema set (absent framework).
using System.Collections.Generic;
using DevExpress.DataAccess.Native;

namespace DevExpress.DataAccess.Sql {
    public class ResultSet {
        public object Tables { get; set; }
        public void SetTables(object tables) { }
        public void ApplyRelations(IEnumerable<IMasterDetailInfo> relations) { }
    }
}
