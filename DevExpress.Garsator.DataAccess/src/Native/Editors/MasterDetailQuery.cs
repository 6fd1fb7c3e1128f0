/*
 * Holds a query's name, its table metadata and an observable collection of its columns that starts
 * empty. The collection instance never changes, so all edits go through that same instance.
 */
using DevExpress.DataAccess.Sql;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class MasterDetailQuery {
		readonly TableMetaInfo meta;
		readonly string name;
		readonly ObservableCollection<MasterDetailColumn> columns;
		internal MasterDetailQuery(string name, TableMetaInfo meta) {
			this.meta = meta;
			this.name = name;
			this.columns = new ObservableCollection<MasterDetailColumn>();
		}
		internal TableMetaInfo Meta { get { return meta; } }
		public string Name { get { return name; } }
		public ObservableCollection<MasterDetailColumn> Columns { get { return columns; } }
	}
}
