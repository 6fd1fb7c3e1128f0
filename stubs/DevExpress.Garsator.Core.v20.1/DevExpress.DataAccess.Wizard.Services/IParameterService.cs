// Stand-in for the control suite's parameter service contract (absent framework).
using DevExpress.Data;
using DevExpress.Data.Entity;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.DataFederation;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Data;
using DevExpress.DataAccess.Native.Sql.ConnectionProviders;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Native.UI;
using DevExpress.DataAccess.Native.UI.Wizard;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Native;
using DevExpress.DataAccess.Wizard.Native.ModelAdapters;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Entity.ProjectModel;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Utils.IoC;
using DevExpress.Utils.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;

namespace DevExpress.DataAccess.Wizard.Services {
    public interface IParameterService {
        string AddParameterString { get; }
        bool CanCreateParameters { get; }
        string CreateParameterString { get; }
        IEnumerable<IParameter> Parameters { get; }
        void AddParameter(IParameter parameter);
        IParameter CreateParameter(Type type);
    }
}
