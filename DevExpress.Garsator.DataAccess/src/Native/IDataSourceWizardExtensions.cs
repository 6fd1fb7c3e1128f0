/*
 * Defines adding a data source, passed as an untyped object, and listing the existing data sources
 * as DataComponentBase items.
 */
using System.Collections.Generic;
using DevExpress.DataAccess;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.Sql;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess.Native
{
    public interface IDataSourceWizardExtensions
    {
        void AddNewDataSource(object dataSource);
        IEnumerable<DataComponentBase> GetDataSources();
    }
}
