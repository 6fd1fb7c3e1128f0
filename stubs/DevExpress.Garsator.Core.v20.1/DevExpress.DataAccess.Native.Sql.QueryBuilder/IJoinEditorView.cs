// Stand-in for the control suite's join editor view contract (absent framework).
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Utils;
using DevExpress.Xpo.DB;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public interface IJoinEditorView : IView<IJoinEditorPresenter> {
        IDictionary<string, RelationColumnInfoList> GetColumns();
        void SetColumns(IDictionary<string, RelationColumnInfoList> value);
        void InitLookups(string leftTable, IEnumerable<string> leftColumns, IEnumerable<KeyValuePair<string, IEnumerable<string>>> right);
    }
}
