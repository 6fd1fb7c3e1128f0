/*
 * Edits the query collection of the SqlDataSource selected in the report diagram and keeps each
 * query's result schema part, stored under the query's name, in step with adds, edits, renames and
 * removals. When ReportModel is set, the editor takes the data source and a customized services
 * registry from it; ApplyValidationLogic then reads the dialog title and checks the connection
 * before the wizard dialogs in AddItem and EditQuery can use them. Removals and inserts run as
 * paired forward and inverse steps inside a transaction, so they can be undone. Splash-screen and
 * message-box services come from template properties and feed the wait-form activator and
 * exception handler.
 */
namespace DevExpress.Garsator.Reports.UserDesigner.Editors {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.Data.DataControllerSelectionHelpers;
	using DevExpress.Data.Utils;
	using DevExpress.DataAccess.Native.Sql;
	using DevExpress.DataAccess.Sql;
	using DevExpress.DataAccess.UI.Wizard;
	using DevExpress.DataAccess.Wizard.Model;
	using DevExpress.DataAccess.Wizard.Native;
	using DevExpress.DataAccess.Wizard.Presenters;
	using DevExpress.DataAccess.Wizard.Services;
	using DevExpress.Diagram.Core;
	using DevExpress.Diagram.Core.Native;
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.Native;
	using DevExpress.Mvvm.POCO;
	using DevExpress.Mvvm.UI;
	using DevExpress.Mvvm.UI.Interactivity;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Utils;
	using DevExpress.Garsator.DataAccess;
	using DevExpress.Garsator.DataAccess.DataSourceWizard;
	using DevExpress.Garsator.DataAccess.Native;
	using DevExpress.Garsator.DataAccess.WaitForm;
	using DevExpress.Garsator.Diagram;
	using DevExpress.Garsator.Diagram.Native;
	using DevExpress.Garsator.Editors;
	using DevExpress.Garsator.Grid;
	using DevExpress.Garsator.Reports.UserDesigner;
	using DevExpress.Garsator.Reports.UserDesigner.Native;
	using DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtension;
	using DevExpress.Garsator.Reports.UserDesigner.ReportWizard.Native;
	using DevExpress.Garsator.Reports.UserDesigner.Themes;
	using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
	using DevExpress.Garsator.Utils.Internal;
	using DevExpress.XtraReports.UI;
	using ExpressionEditor = DevExpress.Garsator.Editors.ExpressionEditor.ExpressionEditor;

	public class SqlQueryCollectionUITypeEditor: QueryCollectionEditorBase {
		/// <summary>
		/// Filled by the static constructor, together with the accessor below that
		/// DoWithSplashScreenService calls to run a callback against the service made from this
		/// template.
		/// </summary>
		public static readonly DependencyProperty SplashScreenServiceTemplateProperty;
		static readonly Action<SqlQueryCollectionUITypeEditor, Action<ISplashScreenService>> splashScreenServiceAccessor;

		public static readonly DependencyProperty MessageBoxServiceTemplateProperty;
		static readonly Action<SqlQueryCollectionUITypeEditor, Action<IMessageBoxService>> messageBoxServiceAccessor;

		/// <summary>
		/// Registers both service-template properties and their accessors, and overrides the
		/// default style key, once per type.
		/// </summary>
		static SqlQueryCollectionUITypeEditor() {
			DependencyPropertyRegistrator<SqlQueryCollectionUITypeEditor>.New()
				.RegisterServiceTemplateProperty(d => d.SplashScreenServiceTemplate, out SplashScreenServiceTemplateProperty, out splashScreenServiceAccessor)
				.RegisterServiceTemplateProperty(d => d.MessageBoxServiceTemplate, out MessageBoxServiceTemplateProperty, out messageBoxServiceAccessor)
				.OverrideDefaultStyleKey();
		}

		/// <summary>
		/// Both collaborators reach their UI only through the template-backed accessors, and both
		/// are passed to every connection opening and query view model this editor creates.
		/// </summary>
		readonly IWaitFormActivator waitFormActivator;
		readonly IExceptionHandler exceptionHandler;
		/// <summary>
		/// Set in ApplyValidationLogic from the dialog style's Window.Title setter and used as the
		/// caption of the add and edit dialogs, so it stays null until that method has run.
		/// </summary>
		string title;
		/// <summary>
		/// Read from the designer of ReportModel on each access; when ReportModel is missing, a
		/// fresh settings object with custom SQL disabled is used instead.
		/// </summary>
		DataSourceWizardSettings Settings {
			get { return ReportModel.Return(x => ReportDesigner.GetDesigner(x)?.DataSourceWizardSettings, () => new DataSourceWizardSettings { SqlWizardSettings = { EnableCustomSql = false } }); }
		}
		/// <summary>
		/// The SqlDataSource behind the selected diagram item, set in OnReportModelChanged and
		/// cleared when ReportModel becomes null; every query and schema operation below works on
		/// it.
		/// </summary>
		DevExpress.DataAccess.Sql.SqlDataSource dataSource;

		public SqlQueryCollectionUITypeEditor() {
			waitFormActivator = new WaitFormActivator(DoWithSplashScreenService);
			exceptionHandler = new ExceptionHandler(DoWithMessageBoxService);
		}
		/// <summary>
		/// Getters are passed instead of values, so each undoable action reads ReportModel and its
		/// data source at the moment it runs.
		/// </summary>
		protected override IAddRemoveActions GetAddRemoveActions() {
			return new SqlQueriesAddRemoveActions(() => ReportModel, () => (DevExpress.DataAccess.Sql.SqlDataSource)ReportModel.SelectedModel.XRObject);
		}
		/// <summary>
		/// Reports the Queries property of the edited data source as changed; old and new values
		/// are passed as null.
		/// </summary>
		protected override void RaiseComponentChanged() {
			ReportModel.DesignerHost.ChangeService.OnComponentChanged(dataSource, PropertyDescriptorHelper.GetProperty((DevExpress.DataAccess.Sql.SqlDataSource x) => x.Queries), null, null);
		}

		#region Service Templates

		protected void DoWithSplashScreenService(Action<ISplashScreenService> action) {
			splashScreenServiceAccessor(this, action);
		}
		public DataTemplate SplashScreenServiceTemplate {
			get { return (DataTemplate)GetValue(SplashScreenServiceTemplateProperty); }
			set { SetValue(SplashScreenServiceTemplateProperty, value); }
		}
		protected void DoWithMessageBoxService(Action<IMessageBoxService> action) {
			messageBoxServiceAccessor(this, action);
		}
		public DataTemplate MessageBoxServiceTemplate {
			get { return (DataTemplate)GetValue(MessageBoxServiceTemplateProperty); }
			set { SetValue(MessageBoxServiceTemplateProperty, value); }
		}
		#endregion

		/// <summary>
		/// The data source, parameter service and services registry are rebuilt together here, so
		/// they always belong to the same ReportModel or are all null. The registry gets a
		/// customization service that opens the wizard on the SQL query page.
		/// </summary>
		protected override void OnReportModelChanged(DependencyPropertyChangedEventArgs e) {
			base.OnReportModelChanged(e);
			if(ReportModel != null) {
				dataSource = (DevExpress.DataAccess.Sql.SqlDataSource)ReportModel.SelectedModel.XRObject;
				reportDesignerParameterService = new ReportDesignerParameterService(ReportModel);
				ServicesRegistry = new ObservableCollection<EntryBase>(ReportDesigner.GetDesigner(ReportModel).With(x => x.ServicesRegistry).ReplaceDataSourceCustomizationService(x => new DataSourceEditorWizardCustomizationService(x, typeof(ConfigureQueryPage<IDataSourceModel>))).OptionallyReplaceDBSchemaProviderInstance());
			} else {
				dataSource = null;
				reportDesignerParameterService = null;
				ServicesRegistry = null;
			}
		}
		protected override void ApplyValidationLogic() {
			var style = (Style)FindResource(new ReportDesignerDialogThemeKeysExtension() { ResourceKey = ReportDesignerDialogThemeKeys.DataSourceWizardDialogStyle });
			// First throws if the dialog style has no Window.Title setter.
			title = (string)style.With(x => x.Setters.OfType<Setter>().First(s => s.Property == Window.TitleProperty).Value);

			IConnectionProviderService connectionProvider = ReportModel.GetConnectionProvider();
			// Because of the short-circuit, the connection is opened only after validation returns
			// a non-null result; if either step fails, the hosting window is closed and the editor
			// is not used.
			if(dataSource.ValidateConnection(new MessageBoxAccessor(DoWithMessageBoxService), connectionProvider) == null || !dataSource.Connection.OpenConnection(exceptionHandler, waitFormActivator, dataSource.GetService<IDataConnectionParametersService>())) {
				CurrentWindowService window = Interaction.GetBehaviors(this).OfType<CurrentWindowService>().First();
				window.ActualWindow.Close();
			}
		}
		/// <summary>
		/// The caller must pass null, because the new query is built from the wizard dialog rather
		/// than taken from the caller. Nothing is added if there is no connection, if it fails to
		/// open, or if the dialog is not confirmed with OK.
		/// </summary>
		protected override void AddItem(object item) {
			if(item != null)
				throw new ArgumentException("Value should be null", "item");

			dataSource.OptionalReplaceService<IConnectionProviderService>(ReportModel.XRObject.PrintingSystem);
			if(dataSource.Connection == null || !dataSource.Connection.OpenConnection(exceptionHandler, waitFormActivator))
				return;
			DoWithDataSourceWizardService(dialog => {
				SqlQueryEditorViewModel viewModel = DataSourceCommandsHelper.CreateSqlQueryViewModel(ReportModel.Diagram, ServicesRegistry, Settings, waitFormActivator, exceptionHandler, dataSource);
				if(dialog.ShowDialog(MessageButton.OKCancel, title, viewModel) != MessageResult.OK)
					return;
				var sqlDataSourceModel = viewModel.DataSourceModel;
				object schemaPart = sqlDataSourceModel.DataSchema;
				DevExpress.DataAccess.Sql.SqlQuery newItem = sqlDataSourceModel.Query;
				// The unique name is fixed before insertion so that the query and the schema part
				// stored under its name use the same key.
				newItem.Name = dataSource.Queries.GenerateUniqueName(newItem);
				base.AddItem(newItem);
				dataSource.SetResultSchemaPart(newItem.Name, schemaPart);
			});
		}

		/// <summary>
		/// The edit is dispatched asynchronously, so the selection is checked only when the
		/// deferred call runs.
		/// </summary>
		protected override void EditQuery() {
			Dispatcher.BeginInvoke(new Action(() => {
				if(SelectedItem == null)
					return;
				DoWithDataSourceWizardService(dialog => {
					DevExpress.DataAccess.Sql.SqlQuery query = SelectionModelHelper<IDiagramItem, DevExpress.DataAccess.Sql.SqlQuery>.GetUnderlyingItem(SelectedItem);
					string oldName = query.Name;
					SqlQueryEditorViewModel viewModel = DataSourceCommandsHelper.CreateSqlQueryViewModel(ReportModel.Diagram, ServicesRegistry, Settings, waitFormActivator, exceptionHandler, dataSource, query);
					if(dialog.ShowDialog(MessageButton.OKCancel, title, viewModel) != MessageResult.OK)
						return;
					var sqlDataSourceModel = viewModel.DataSourceModel;
					DevExpress.DataAccess.Sql.SqlQuery newItem = sqlDataSourceModel.Query;
					// The edited query keeps its old name, so relations and the stored schema key
					// stay valid; only the schema part under that name is replaced.
					newItem.Name = oldName;
					ReplaceSelectedItem(newItem);
					dataSource.SetResultSchemaPart(newItem.Name, sqlDataSourceModel.DataSchema);
				});
			}));
		}

		/// <summary>
		/// Compares names ordinally, so a case-only change such as "query" to "Query" still counts
		/// as a rename. It then moves both the schema part and the relations to the new name.
		/// </summary>
		protected override void ValidateQueryName(GridCellValidationEventArgs args) {
			string oldName = SelectionModelHelper<IDiagramItem, DevExpress.DataAccess.Sql.SqlQuery>.GetUnderlyingItem(SelectedItem).Name;
			string newName = (string)args.Value;
			if(string.Equals(oldName, newName, StringComparison.Ordinal))
				return;
			dataSource.RenameResultSchemaPart(oldName, newName);
			dataSource.UpdateRelations(oldName, newName);
		}

		/// <summary>
		/// Removing and reinserting at the same index keeps the query's position. The selection is
		/// taken again from the model because the old selected item wrapped the query that was
		/// removed. The cast requires EditableCollectionModel to be this standalone collection
		/// model.
		/// </summary>
		void ReplaceSelectedItem(DevExpress.DataAccess.Sql.SqlQuery item) {
			EditCollectionHelper.StandaloneCollectionModel<IDiagramItem, Native.XRSqlQueryCollection, DevExpress.DataAccess.Sql.SqlQuery> model = (EditCollectionHelper.StandaloneCollectionModel<IDiagramItem, Native.XRSqlQueryCollection, DevExpress.DataAccess.Sql.SqlQuery>)EditableCollectionModel;
			int index = model.IndexOf(SelectedItem);
			model.RemoveAt(index);
			model.Insert(index, item);
			SelectedItem = model.ElementAt(index);
		}

		protected override void UpdateDataSources() {
			ReportModel.UpdateDataSources();
		}

		/// <summary>
		/// Each operation is handed to the transaction as a forward step plus its inverse; each
		/// step returns the state its inverse needs, so RemoveItem and AddItem can alternate for
		/// undo and redo.
		/// </summary>
		sealed class SqlQueriesAddRemoveActions : IAddRemoveActions {
			readonly Func<XtraReportDiagramItem> getReportModel;
			readonly Func<DevExpress.DataAccess.Sql.SqlDataSource> getSqlDataSource;
			public SqlQueriesAddRemoveActions(Func<XtraReportDiagramItem> getReportModel, Func<DevExpress.DataAccess.Sql.SqlDataSource> getSqlDataSource) {
				this.getReportModel = getReportModel;
				this.getSqlDataSource = getSqlDataSource;
			}
			/// <summary>
			/// The owner is cast through object because T is generic, so this works only when T is
			/// SqlQuery.
			/// </summary>
			void IAddRemoveActions.RemoveItem<T>(ITransaction transaction, IItemFinder<IList<T>> owner, int index) {
				transaction.Execute(
					new RemoveItemState((IItemFinder<IList<DevExpress.DataAccess.Sql.SqlQuery>>)(object)owner, index, getReportModel(), getSqlDataSource()),
					RemoveItem, AddItem);
			}
			/// <summary>
			/// This state carries no schema part, so the insert itself attaches none; AddItem in
			/// the editor stores the schema afterwards.
			/// </summary>
			void IAddRemoveActions.InsertItem<T>(ITransaction transaction, IItemFinder<IList<T>> owner, T item, int index) {
				transaction.Execute(
					new AddItemState(() => item as DevExpress.DataAccess.Sql.SqlQuery, (IItemFinder<IList<DevExpress.DataAccess.Sql.SqlQuery>>)(object)owner, index, getReportModel(),  getSqlDataSource()),
					AddItem, RemoveItem);
			}
			/// <summary>
			/// Before removing, the schema part under the query's name, if any, and a stored copy
			/// of the query are put into the AddItemState that undo uses, so undo restores both at
			/// the same index. Then the query and its schema part are removed and the report's data
			/// sources are refreshed.
			/// </summary>
			static AddItemState RemoveItem(RemoveItemState removeState) {
				IList<DevExpress.DataAccess.Sql.SqlQuery> owner = removeState.Owner.FindItem();
				DevExpress.DataAccess.Sql.SqlQuery item = owner[removeState.Index];
				object schemaPart = null;
				if (removeState.SqlDataSource.ResultSet.Contains(item.Name))
				{
					schemaPart = removeState.SqlDataSource.ResultSet[item.Name];
				}
				Func<DevExpress.DataAccess.Sql.SqlQuery> storedItem = item.StoreValue();
				AddItemState result = new AddItemState(storedItem, schemaPart, removeState.Owner, removeState.Index, removeState.ReportModel, removeState.SqlDataSource);
				if(result.Index < 0)
					throw new InvalidOperationException();
				owner.RemoveAt(removeState.Index);
				removeState.SqlDataSource.RemoveResultSchemaPart(item.Name);
				removeState.ReportModel.UpdateDataSources();
				return result;
			}
			/// <summary>
			/// Inserts the query at the recorded index and restores a schema part only when one was
			/// captured, then returns a RemoveItemState for that same index so the insert can be
			/// reversed.
			/// </summary>
			static RemoveItemState AddItem(AddItemState addState) {
				DevExpress.DataAccess.Sql.SqlQuery item = addState.Item();
				IList<DevExpress.DataAccess.Sql.SqlQuery> owner = addState.Owner.FindItem();
				owner.Insert(addState.Index, item);
				if (addState.ResultSchemaPart != null)
				{
					addState.SqlDataSource.SetResultSchemaPart(item.Name, addState.ResultSchemaPart);
				}
				addState.ReportModel.UpdateDataSources();
				return new RemoveItemState(addState.Owner, addState.Index, addState.ReportModel, addState.SqlDataSource);
			}

			/// <summary>
			/// ResultSchemaPart stays null when the constructor without a schema part is used,
			/// which tells AddItem to skip restoring it.
			/// </summary>
			class AddItemState {
				public Func<DevExpress.DataAccess.Sql.SqlQuery> Item { get; }
				public IItemFinder<IList<DevExpress.DataAccess.Sql.SqlQuery>> Owner { get; }
				public int Index { get; }
				public XtraReportDiagramItem ReportModel { get; }
				public DevExpress.DataAccess.Sql.SqlDataSource SqlDataSource { get; }
				public object ResultSchemaPart { get; }

				public AddItemState(Func<DevExpress.DataAccess.Sql.SqlQuery> item, object schemaPart, IItemFinder<IList<DevExpress.DataAccess.Sql.SqlQuery>> owner, int index, XtraReportDiagramItem reportModel, DevExpress.DataAccess.Sql.SqlDataSource sqlDataSource) {
					this.Item = item;
					this.Owner = owner;
					this.Index = index;
					this.ReportModel = reportModel;
					this.SqlDataSource = sqlDataSource;
					this.ResultSchemaPart = schemaPart;
				}
				public AddItemState(Func<DevExpress.DataAccess.Sql.SqlQuery> item, IItemFinder<IList<DevExpress.DataAccess.Sql.SqlQuery>> owner, int index, XtraReportDiagramItem reportModel, DevExpress.DataAccess.Sql.SqlDataSource sqlDataSource) {
					this.Item = item;
					this.Owner = owner;
					this.Index = index;
					this.ReportModel = reportModel;
					this.SqlDataSource = sqlDataSource;
				}
			}

			/// <summary>
			/// Holds only the position and context; the query to remove is read from the list when
			/// the step runs.
			/// </summary>
			class RemoveItemState {
				public IItemFinder<IList<DevExpress.DataAccess.Sql.SqlQuery>> Owner { get; }
				public int Index { get; }
				public XtraReportDiagramItem ReportModel { get; }
				public DevExpress.DataAccess.Sql.SqlDataSource SqlDataSource { get; }
				public RemoveItemState(IItemFinder<IList<DevExpress.DataAccess.Sql.SqlQuery>> owner, int index, XtraReportDiagramItem reportModel, DevExpress.DataAccess.Sql.SqlDataSource sqlDataSource) {
					this.Owner = owner;
					this.Index = index;
					this.ReportModel = reportModel;
					this.SqlDataSource = sqlDataSource;
				}
			}
		}
	}

	/// <summary>
	/// Opens the wizard on the SQL query page and, unlike the federated editor, passes the wizard
	/// settings to the base.
	/// </summary>
	public class SqlQueryEditorViewModel : ConnectionConfigurationViewModelBase {
		public SqlQueryEditorViewModel(IParameterService parameterService, IEnumerable<EntryBase> servicesRegistry, DataSourceWizardSettings dataSourceWizardSettings, IDataSourceModel dataSourceModel) :
			base(servicesRegistry, dataSourceWizardSettings, dataSourceModel, parameterService) {
			Guard.ArgumentNotNull(parameterService, "parameterService");
		}
		public override Type StartPage { get { return typeof(ConfigureQueryPage<IDataSourceModel>); } }
	}
}
