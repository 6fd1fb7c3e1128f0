// Stand-in for the control suite's sql data source (absent framework).
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Data;

namespace DevExpress.DataAccess.Sql {
    public class SqlDataSource {
        public SqlDataConnection Connection { get; set; }
        /// <summary>
        /// Null in this stub, whereas the real SqlDataSource starts with an empty query collection,
        /// so Queries.Add right after construction fails here.
        /// </summary>
        public SqlQueryCollection Queries { get; set; }
        public List<MasterDetailInfo> Relations { get; set; }
        public ResultSet ResultSet { get; set; }
        public T GetService<T>() { return default; }
        public Task LoadDBSchemaAsync(CancellationToken arg0) { return default; }
        public object RebuildResultSchemaAsync() { return default; }
        public Task<ResultSet> RebuildResultSchemaAsync(Func<IEnumerable<SqlQuery>, bool> confirmQueries, IEnumerable<IParameter> parameters, object queries, CancellationToken cancellationToken) { return default; }
        public void SetResultSchemaPart(string queryName, object schemaPart) { }
        public void RenameResultSchemaPart(string oldName, string newName) { }
        public void RemoveResultSchemaPart(string queryName) { }
        public void UpdateRelations(string oldName, string newName) { }
        public void OptionalReplaceService<T>(object serviceProvider) { }
    }
}
