// Stand-in for the control suite's master detail presenter (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.DataAccess.Sql;
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class MasterDetailPresenter {
        public MasterDetailPresenter() { }
        public MasterDetailPresenter(object arg0, object arg1, Func<Warning, bool> arg2) { }
        public event System.EventHandler DataChanged;
        public IEnumerable<MasterDetailInfo> InvalidRelations { get; set; }
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> ObjectNames { get; set; }
        public Dictionary<string, SqlQuery> Queries { get; set; }
        public IEnumerable<MasterDetailInfo> ValidRelations { get; set; }
        public Warning CheckForWarningsRelation(object arg0) { return default; }
        public void AddCondition(object arg0, object arg1, object arg2, object arg3, Func<Warning, bool> arg4) { }
        public void AddRelationsBetweenQueries(object arg0, object arg1) { }
        public void EditInvalidRelations() { }
        public void EditQuery(object arg0) { }
        public void EditRelation(object arg0) { }
        public void RemoveCondition(object arg0, object arg1, object arg2, object arg3, object arg4) { }
        public void RemoveCondition(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5) { }
        public void RemoveRelation(object arg0) { }
        public void UpdateCondition(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7) { }
    }
}
