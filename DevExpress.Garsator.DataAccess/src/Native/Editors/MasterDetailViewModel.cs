/*
 * View model of the master-detail relation editor. Initialize attaches it to a presenter, builds
 * the relation groups allowed by the legacy settings mode, then calls RefreshData. RefreshData
 * matches groups, relations and key-column conditions to the presenter's valid and invalid
 * relations, adding missing ones and removing stale ones; it runs again on every DataChanged.
 * Apply raises Ok; when handlers call ShowError or ShowWarning, the shared cancelApply flag turns
 * into e.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	/// <summary>
	/// Contract the runner uses to drive the editor: Apply with cancel arguments, Close, the bound
	/// groups and the presenter hookup.
	/// </summary>
	public interface IMasterDetailEditorViewModel : IMasterDetailView {
		void Apply(System.ComponentModel.CancelEventArgs e);
		void Close();
		ObservableCollection<RelationGroup> RelationGroups { get; }
		bool UseLegacyMasterDetailEditor { get; }
		void Initialize(MasterDetailPresenter presenter);
	}
	public class MasterDetailViewModel : ViewModelBase, IMasterDetailEditorViewModel, IMasterDetailView {
		/// <summary>
		/// The constructors are protected because ViewModelSource.Create builds an instance of a
		/// generated derived type.
		/// </summary>
		public static IMasterDetailEditorViewModel Create(IMessageBoxAccessor messageBoxAccessor, bool useLegacyMasterDetailEditor) {
			return ViewModelSource.Create(() => new MasterDetailViewModel(messageBoxAccessor, useLegacyMasterDetailEditor));
		}

		public static IMasterDetailEditorViewModel Create(IMessageBoxAccessor messageBoxAccessor, LegacyEditorSettings settings, bool useLegacyMasterDetailEditor) {
			return ViewModelSource.Create(() => new MasterDetailViewModel(messageBoxAccessor, settings, useLegacyMasterDetailEditor));
		}

		readonly LegacyEditorSettings settings;
		readonly IMessageBoxAccessor messageBoxAccessor;
		/// <summary>
		/// Stays null until Initialize; RefreshData and InitializeCore read it without a null
		/// check.
		/// </summary>
		internal MasterDetailPresenter Presenter;
		/// <summary>
		/// Backing delegate for the explicitly implemented Ok event, invoked by Apply.
		/// </summary>
		EventHandler ok;
		event EventHandler IMasterDetailView.Ok {
			add { ok += value; }
			remove { ok -= value; }
		}

		readonly ObservableCollection<RelationGroup> relationGroups = new ObservableCollection<RelationGroup>();
		public ObservableCollection<RelationGroup> RelationGroups {
			get { return relationGroups; }
		}

		readonly bool useLegacyMasterDetailEditor;
		public bool UseLegacyMasterDetailEditor {
			get { return useLegacyMasterDetailEditor; }
		}

		protected MasterDetailViewModel(IMessageBoxAccessor messageBoxAccessor, LegacyEditorSettings settings, bool useLegacyMasterDetailEditor) {
			// Only the message box accessor is checked for null; settings are stored as given.
			Guard.ArgumentNotNull(messageBoxAccessor, "messageBoxAccessor");
			this.messageBoxAccessor = messageBoxAccessor;
			this.settings = settings;
			this.useLegacyMasterDetailEditor = useLegacyMasterDetailEditor;
		}

		protected MasterDetailViewModel(IMessageBoxAccessor messageBoxAccessor, bool useLegacyMasterDetailEditor)
			: this(messageBoxAccessor, LegacyEditorSettings.Default, useLegacyMasterDetailEditor) {
		}

		/// <summary>
		/// Unsubscribes from the previous presenter first, so re-initialising leaves no handler on
		/// it. The new presenter must be non-null, because InitializeCore reads it directly.
		/// </summary>
		public void Initialize(MasterDetailPresenter presenter) {
			Presenter.Do(x => x.DataChanged -= OnPresenderDataChanged);
			this.Presenter = presenter;
			Presenter.Do(x => x.DataChanged += OnPresenderDataChanged);
			InitializeCore();
		}

		void InitializeCore() {
			var relations = Presenter.ValidRelations.Union(Presenter.InvalidRelations).ToList();
			// SingleRelation creates only the group for the master query of the relation named
			// settings.Name. Other modes create one group per query name, and MasterDetail mode
			// skips queries that are neither settings.Name nor the master of any relation.
			switch(this.settings.Mode) {
				case LegacyEditorMode.SingleRelation:
					var defaultRelation = relations.FirstOrDefault(r => r.Name == this.settings.Name);
					if (defaultRelation != null) {
						relationGroups.Add(RelationGroup.Create(defaultRelation.MasterQueryName, Presenter));
					}
					break;
				default:
					foreach(var queryName in Presenter.ObjectNames.Keys) {
						if(this.settings.Mode == LegacyEditorMode.MasterDetail) {
							if(queryName != this.settings.Name && relations.All(r => r.MasterQueryName != queryName))
								continue;
						}
						relationGroups.Add(RelationGroup.Create(queryName, Presenter));
					}
					break;
			}
			RefreshData();
		}

		/// <summary>
		/// Groups are keyed by master query name and relations by Info equality. A relation whose
		/// master has no group yet gets a new group here, even if InitializeCore filtered that
		/// query out.
		/// </summary>
		void RefreshData() {
			var relations = Presenter.ValidRelations.Union(Presenter.InvalidRelations).ToList();
			foreach(var masterDetail in relations) {
				{
					var currentGroup = relationGroups.FirstOrDefault(g => g.Name == masterDetail.MasterQueryName);
					if(currentGroup == null) {
						currentGroup = RelationGroup.Create(masterDetail.MasterQueryName, Presenter);
						relationGroups.Add(currentGroup);
					}
					string name = masterDetail.Name;
					if (currentGroup.Relations.Any(r => r.Name == name)) {
						PrefixNameGenerator generator = new PrefixNameGenerator(name, "_", 1);
						name = generator.GenerateName(new Predicate<string>(n => currentGroup.Relations.Any(r => r.Name == n)));
					}
					var relation = currentGroup.Relations.FirstOrDefault(r => r.Info == masterDetail);
					if(relation == null) {
						relation = Relation.Create(currentGroup, masterDetail, Presenter);
						currentGroup.Relations.Add(relation);
					}
					// Brings the relation's condition list into line with the key columns of its
					// info.
					this.InitializeRelation(relation, masterDetail);
				}
			}
			// Stale relations are collected first and removed afterwards, since removing from a
			// collection during its foreach would break the enumeration.
			var removeList = new List<KeyValuePair<RelationGroup, Relation>>();
			foreach(var group in relationGroups) {
				foreach(var relationControl in group.Relations) {
					if(!relations.Contains(relationControl.Info)) {
						removeList.Add(new KeyValuePair<RelationGroup, Relation>(group, relationControl));
					}
				}
			}
			foreach(var relationControl in removeList) {
				relationControl.Key.Relations.Remove(relationControl.Value);
			}
		}

		void OnPresenderDataChanged(object sender, EventArgs e) {
			RefreshData();
		}

		bool IsGroupEditable(string queryName) {
			return (settings.Mode == LegacyEditorMode.MasterDetail) && (queryName != settings.Name)
				? false
				: (this.settings.Mode != LegacyEditorMode.TwoQueries);
		}

		/// <summary>
		/// Walks key columns and conditions in step by index i. A differing condition is updated in
		/// place when its table and column names match; it is removed when the next condition
		/// already holds the column; otherwise a new condition is inserted. Example: conditions
		/// [A,B,C] with columns [A,C] drops B. Conditions beyond the last column are trimmed.
		/// </summary>
		void InitializeRelation(Relation relation, MasterDetailInfo masterDetail) {
			int i = 0;
			foreach(var column in masterDetail.KeyColumns) {
				if(relation.Conditions.Count > i) {
					if(column != relation.Conditions[i].Info) {
						if (CompareColumnAndConditionControl(masterDetail, column, relation.Conditions[i])) {
							relation.Conditions[i].SetColumnInfo(column);
						}
						else if (relation.Conditions.Count > i + 1 && column == relation.Conditions[i + 1].Info) {
							relation.Conditions.Remove(relation.Conditions[i]);
						}
						else {
							relation.Conditions.Insert(i, Condition.Create(relation, column, Presenter, settings));
						}
					}
				} else {
					relation.Conditions.Add(Condition.Create(relation, column, Presenter, settings));
				}
				i++;
			}
			while(relation.Conditions.Count > i) {
				relation.Conditions.Remove(relation.Conditions[i]);
			}
		}

		/// <summary>
		/// Matches only when all four names agree: master/detail query names with left/right table
		/// names, parent/nested key columns with left/right column names.
		/// </summary>
		static bool CompareColumnAndConditionControl(MasterDetailInfo relation, RelationColumnInfo column, Condition condition) {
			if (relation.MasterQueryName != condition.LeftTableName) return false;
			if (relation.DetailQueryName != condition.RightTableName) return false;
			if (column.ParentKeyColumn != condition.LeftColumnName) return false;
			if (column.NestedKeyColumn != condition.RightColumnName) return false;
			return true;
		}

		#region Commands
		[Command(false)]
		public void Apply(CancelEventArgs e) {
			cancelApply = false;
			ok.Do(x => x(this, EventArgs.Empty));
			e.Cancel = cancelApply;
			cancelApply = false;
		}

		[Command(false)]
		public void Close() {
			var service = GetService<ICurrentWindowService>();
			service.Close();
		}

		bool cancelApply;
		#endregion
		#region IMasterDetailView
		void IMasterDetailView.RefreshData() {
			RefreshData();
		}

		void IMasterDetailView.ShowError(IEnumerable<Error> errors) {
			// Any reported error cancels the apply, even when no known error code produces a
			// message.
			cancelApply = true;
			var messageBoxService = GetService<IMessageBoxService>();
			var message = GetErrorMessage(errors);
			if(!string.IsNullOrEmpty(message)) {
				messageBoxAccessor.DoWithService(x => x.ShowMessage(message, DataAccessUILocalizer.GetString(DataAccessUIStringId.ErrorTitle), MessageButton.OK, MessageIcon.Error));
			}
		}

		bool IMasterDetailView.ShowWarning(Warning warning) {
			// DetailColumnDoesnotExist is accepted silently, and IncompatibleColumnTypes asks for
			// OK/Cancel. Any other code leaves result false and so cancels the apply, as does a
			// missing message box service.
			var result = false;
			switch(warning.Code) {
				case WarningCode.DetailColumnDoesnotExist:
					result = true;
					break;
				case WarningCode.IncompatibleColumnTypes:
					var confirmation = string.Format(
						DataAccessUILocalizer.GetString(DataAccessUIStringId.MasterDetail_InvalidColumnTypeWarningFormat),
						warning.MasterQueryName, warning.MasterColumnName, warning.MasterColumnType,
						warning.DetailQueryName, warning.DetailColumnName, warning.DetailColumnType);
					this.messageBoxAccessor.DoWithService(x => result = x.ShowMessage(confirmation, DataAccessUILocalizer.GetString(DataAccessUIStringId.DataControlWarningsCaption), MessageButton.OKCancel, MessageIcon.Information) == MessageResult.OK);
					break;
			}
			cancelApply = !result;
			return result;
		}

		/// <summary>
		/// Unknown error codes are skipped. It returns null for no messages, the message itself for
		/// one, and for several a header followed by tab-bullet lines joined with a comma and
		/// newline, e.g. two messages X and Y give header, "\t• X," and "\t• Y".
		/// </summary>
		static string GetErrorMessage(IEnumerable<Error> errors) {
			var messages = new List<string>();
			foreach(var error in errors) {
				switch(error.Code) {
					case ErrorCode.NeedToSetQueryObject:
						messages.Add(DataAccessUILocalizer.GetString(DataAccessUIStringId.MasterDetail_NeedQuerySource));
						break;
					case ErrorCode.NeedToSetConditions:
						messages.Add(string.IsNullOrEmpty(error.ColumnName) ? 
								string.Format(DataAccessLocalizer.GetString(DataAccessStringId.MasterDetail_EmptyColumnErrorFormat), error.QueryName) : 
								string.Format(DataAccessLocalizer.GetString(DataAccessStringId.MasterDetail_EmptyConditionColumn), error.QueryName, error.ColumnName));
						break;
				}
			}
			if(messages.Count == 0)
				return null;
			else if(messages.Count == 1) {
				return messages[0];
			} else {
				return string.Format("{0}{1}{2}",
					DataAccessUILocalizer.GetString(DataAccessUIStringId.MasterDetail_MultipleErrorsOccured),
					Environment.NewLine,
					string.Join(string.Format(",{0}", Environment.NewLine), messages.Select(m => string.Format("\t• {0}", m))));
			}
		}
		#endregion
	}

}
