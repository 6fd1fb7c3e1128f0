/*
 * Edits one column pair of a master-detail relation and forwards each change to the presenter.
 * Each side of the pair holds a query name and a column name. Create builds the instance through
 * ViewModelSource, so the virtual name properties call UpdateCondition after each set. The
 * constructor fills these properties from the relation and column info, then builds menus from the
 * presenter's object names. Each menu item's action writes the chosen name back into the matching
 * property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.Designer.UI;
using DevExpress.DataAccess.Native.Service;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.Sql;
using DevExpress.ExpressionEditor.Core.EventProviders;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	[POCOViewModel]
	public class Condition {
		 /// <summary>
		 /// Protected so that instances come from Create, whose generated subclass runs this
		 /// constructor.
		 /// </summary>
		 protected Condition(Relation parentRelation, RelationColumnInfo info, MasterDetailPresenter presenter, LegacyEditorSettings settings) {
			this.parentRelation = parentRelation;
			this.presenter = presenter;
			this.settings = settings;
			LeftTableName = parentRelation.Info.MasterQueryName;
			LeftColumnName = info.ParentKeyColumn;
			RightTableName = parentRelation.Info.DetailQueryName;
			RightColumnName = info.NestedKeyColumn;
			ConditionType = info.ConditionOperator;
			SetColumnInfo(info);
			Tables = CreateTables(presenter.ObjectNames);
			// Where is deferred, so this menu leaves out whatever RightTableName holds when the
			// menu is enumerated, not at construction. RightTableNames works the same way against
			// LeftTableName.
			LeftTableNames = Tables.Where(o => o.Key != RightTableName).Select(o => new MenuItem(o.Key, s => LeftTableName = s));
			RightTableNames = Tables.Where(o => o.Key != LeftTableName).Select(o => new MenuItem(o.Key, s => RightTableName = s));
			IEnumerable<string> columnNames = null;
			// The column menus are built once, from the table chosen at this point. If the name is
			// not a key, columnNames stays null and Return substitutes an empty menu.
			Tables.TryGetValue(LeftTableName, out columnNames);
			LeftColumnNames = columnNames.Return(x => x.Select(c => new MenuItem(c, s => LeftColumnName = s)), Enumerable.Empty<MenuItem>);
			columnNames = null;
			Tables.TryGetValue(RightTableName, out columnNames);
			RightColumnNames = columnNames.Return(x => x.Select(c => new MenuItem(c, s => RightColumnName = s)), Enumerable.Empty<MenuItem>);
			// Set last because the assignments above already ran the generated setters.
			// UpdateCondition ignores those calls until this flag is true.
			initialized = true;
		}
		public static Condition Create(Relation parentRelation, RelationColumnInfo info, MasterDetailPresenter presenter, LegacyEditorSettings settings) {
			return ViewModelSource.Create(() => new Condition(parentRelation, info, presenter, settings));
		}
		[BindableProperty(OnPropertyChangedMethodName = "UpdateCondition")]
		public virtual System.String LeftTableName { get; set; }
		[BindableProperty(OnPropertyChangedMethodName = "UpdateCondition")]
		public virtual System.String LeftColumnName { get; set; }
		[BindableProperty(OnPropertyChangedMethodName = "UpdateCondition")]
		public virtual System.String RightTableName { get; set; }
		[BindableProperty(OnPropertyChangedMethodName = "UpdateCondition")]
		public virtual System.String RightColumnName { get; set; }
		public ConditionType ConditionType { get; set; }
		public RelationColumnInfo Info { get; private set; }
		public IDictionary<string, IEnumerable<string>> Tables { get; private set; }
		public IEnumerable<MenuItem> LeftTableNames { get; private set; }
		public IEnumerable<MenuItem> LeftColumnNames { get; private set; }
		public IEnumerable<MenuItem> RightTableNames { get; private set; }
		public IEnumerable<MenuItem> RightColumnNames { get; private set; }

		private readonly Relation parentRelation;
		private readonly LegacyEditorSettings settings;
		private readonly MasterDetailPresenter presenter;
		private bool initialized;
		/// <summary>
		/// Builds a new dictionary whose values are typed as IEnumerable. The column lists are the
		/// presenter's own List instances, not copies.
		/// </summary>
		private IDictionary<string, IEnumerable<string>> CreateTables(Dictionary<string, List<string>> objectNames) {
			var result = new Dictionary<string, IEnumerable<string>>();
			foreach(var table in objectNames) {
				result.Add(table.Key, table.Value);
			}
			return result;
		}
		public void RemoveCondition() {
			presenter.RemoveCondition(parentRelation.Name, LeftTableName, LeftColumnName, RightTableName, RightColumnName, false);
		}
		protected void UpdateCondition() {
			if(initialized) {
				// Sends the current four names along with Info. The final flag is true unless
				// settings.Mode is ExpressionAndQuery.
				presenter.UpdateCondition(parentRelation.Name, parentRelation.Info, Info, LeftTableName, LeftColumnName, RightTableName, RightColumnName, settings.Mode != LegacyEditorMode.ExpressionAndQuery);
			}
		}
		internal void SetColumnInfo(RelationColumnInfo column) {
			Info = column;
		}
	}
}
