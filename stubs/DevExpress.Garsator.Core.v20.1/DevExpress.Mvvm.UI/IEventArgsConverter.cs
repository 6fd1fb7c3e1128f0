// Stand-in for the control suite's event args converter contract (absent framework).
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.Mvvm.UI;
using System;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Mvvm.UI {
    public interface IEventArgsConverter {
        object Convert(object sender, object args);
    }
}
