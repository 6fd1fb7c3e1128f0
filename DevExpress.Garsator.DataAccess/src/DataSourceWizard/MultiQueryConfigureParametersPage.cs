/*
 * Backs a wizard page where parameters of several queries are edited together. The wizard calls
 * Initialize with the parameters and a map from query name to a flag. Every query in the map can
 * be previewed, but only queries flagged false accept added or removed parameters. Preview records
 * the chosen query name, which the wizard reads back through SelectedQueryName, and shows rows
 * from the function given to Initialize. Confirmation and error messages go through the injected
 * message box accessor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Collections.ObjectModel;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using DevExpress.DataAccess.Native;
	using DevExpress.DataAccess.Native.Filtering;
	using DevExpress.DataAccess.Sql;
	using DevExpress.DataAccess.Wizard.Views;
	using DevExpress.Mvvm;
	using DevExpress.Mvvm.DataAnnotations;
	using DevExpress.DataAccess.UI.Localization;
	using DevExpress.Utils.IoC;
	[POCOViewModel()]
	public class MultiQueryConfigureParametersPage : ParametersPageBase, DevExpress.DataAccess.Wizard.Views.IMultiQueryConfigureParametersPageView {
		private readonly IPreviewDialogAccessor previewDialogAccessor;
		/// <summary>
		/// Supplied by Initialize and called on each preview to get the rows shown in the dialog.
		/// </summary>
		Func<DevExpress.DataAccess.Wizard.PreviewData> getPreviewDataFunc;
		[Dependency()]
		protected IMessageBoxAccessor MessageBoxServiceAccessor { get; set; }
		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.QueryBuilderDescription_MultiSelectQueryParameters); } }
		/// <summary>
		/// Last query name passed to Preview, exposed as SelectedQueryName; empty until the first
		/// preview.
		/// </summary>
		string selectedQuery = string.Empty;
		public MultiQueryConfigureParametersPage(DevExpress.DataAccess.Wizard.Services.IParameterService parameterService, IPreviewDialogAccessor previewDialogAccessor) : base(parameterService) {
			this.previewDialogAccessor = previewDialogAccessor;
		}
		public virtual QueryParameterViewModel SelectedParameter { get; set; }
		/// <summary>
		/// Builds a new typed array on every read, so callers get a snapshot. Changes go through
		/// base.Parameters, followed by a change notice for this property.
		/// </summary>
		public new System.Collections.Generic.IEnumerable<QueryParameterViewModel> Parameters { get { return base.Parameters.Cast<QueryParameterViewModel>().ToArray(); } }
		public event System.EventHandler<DevExpress.DataAccess.Wizard.Views.ParameterRenamedEventArgs> ParameterRenamed;
		public void Preview(string queryName) {
			if(!QueriesToPreview.Contains(queryName)) {
				return;
			}
			selectedQuery = queryName;
			// The name is stored before the dialog opens, so SelectedQueryName already holds it
			// while the preview function runs.
			previewDialogAccessor.DoWithService(dialog => dialog.ShowDialog(MessageButton.OK, DataAccessUILocalizer.GetString(DataAccessUIStringId.ConfigureParametersPreviewDialogTitle), getPreviewDataFunc().Data));
		}
		public bool CanPreview(string queryName) {
			return QueriesToPreview.Contains(queryName);
		}
		public void AddParameter(string queryName) {
			if(!CanAddParameter(queryName)) {
				return;
			}
			// The predicate treats a candidate name as taken if a parameter of the same query
			// already has it. When queryName is null, every parameter is checked.
			var name = ExternalParameterHelper.GenerateParameterName(s => Parameters.Where(r => queryName == null || r.QueryName == queryName).Any(p => s == p.Name), null);
			var type = typeof(int);
			// New parameters start as int with that type's default value and are created with the
			// fixed flag off.
			base.Parameters.Add(QueryParameterViewModel.Create(new DevExpress.DataAccess.Wizard.QueryParameterInternal(queryName, name, type, ValueHelper.GetDefaultValue(type)), ParameterServiceParameters, false));
			RaisePropertyChanged(() => Parameters);
		}
		public bool CanAddParameter(string queryName) {
			return QueriesToAdd.Contains(queryName);
		}
		public void RemoveParameter() {
			if(!CanRemoveParameter()) {
				return;
			}
			base.Parameters.Remove(SelectedParameter);
			RaisePropertyChanged(() => Parameters);
		}
		public bool CanRemoveParameter() {
			var param = SelectedParameter;
			// A null selection, or a parameter whose query is not in QueriesToAdd, blocks removal.
			return SelectedParameter != null && QueriesToAdd.Contains(param.QueryName);
		}
		public virtual System.Collections.Generic.IEnumerable<string> QueriesToPreview { get; protected set; }
		public virtual System.Collections.Generic.IEnumerable<string> QueriesToAdd { get; protected set; }
		string IMultiQueryConfigureParametersPageView.SelectedQueryName { get { return selectedQuery; } }
		System.Collections.Generic.IEnumerable<DevExpress.DataAccess.Wizard.IQueryParameter> IMultiQueryConfigureParametersPageView.GetParameters() {
			return Parameters.OfType<DevExpress.DataAccess.Wizard.IQueryParameter>();
		}
		void IMultiQueryConfigureParametersPageView.Initialize(IEnumerable<DevExpress.DataAccess.Wizard.IQueryParameter> parameters, Dictionary<string, bool> queriesToDisplay, Func<DevExpress.DataAccess.Wizard.PreviewData> getPreviewDataFunc, bool fixedParameters, bool legacyExpressionEditor) {
			// Each parameter's fixed flag is its query's value in the map. The indexer throws
			// KeyNotFoundException if a parameter names a query missing from the map.
			base.Parameters = new ObservableCollection<ParameterViewModel>(parameters.Select(x => QueryParameterViewModel.Create(x, ParameterServiceParameters, queriesToDisplay[x.QueryName])));
			RaisePropertyChanged(() => Parameters);
			this.getPreviewDataFunc = getPreviewDataFunc;
			// Example: the map {A: true, B: false} allows preview of A and B but adding only to B.
			QueriesToPreview = queriesToDisplay.Select(x => x.Key).ToArray();
			QueriesToAdd = queriesToDisplay.Where(x => !x.Value).Select(x => x.Key).ToArray();
			// AddParameter's availability depends on QueriesToAdd, so its command state is
			// refreshed once the list is rebuilt.
			RaiseCanExecuteChanged(() => AddParameter(string.Empty));
		}
		void RaiseParameterChanged(string queryName, string oldName, string newName) {
			ParameterRenamed?.Invoke(this, new DevExpress.DataAccess.Wizard.Views.ParameterRenamedEventArgs(queryName, oldName, newName));
		}
		bool IMultiQueryConfigureParametersPageView.ConfirmQueryExecution(IEnumerable<SqlQuery> queries) {
			// The message is the localized title followed by one tab-indented bullet line per
			// query name.
			var message = DataAccessUILocalizer.GetString(DataAccessUIStringId.ConfigureParametersAnConfirmationMessageTitle) + string.Join(string.Empty, queries.Select(q => "\r\n\t• " + q.Name));
			var result = false;
			// result stays false unless this callback runs and the user answers Yes.
			MessageBoxServiceAccessor.DoWithService(x => {
				result = x.ShowMessage(message, DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.ConfigureParameters), MessageButton.YesNo, MessageIcon.None, MessageResult.Yes) == MessageResult.Yes;
			});
			return result;
		}
		void IMultiQueryConfigureParametersPageView.ShowDuplicatingColumnNameError(string columnName) {
			MessageBoxServiceAccessor.DoWithService(x => {
				x.ShowMessage(string.Format(DataAccessUILocalizer.GetString(DataAccessUIStringId.ColumnWithNameAlreadyExists), columnName), DataAccessUILocalizerExtensions.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.SqlDataSourceWizardTitle), MessageButton.OK, MessageIcon.Error);
			});
		}
	}
}
