/*
 * A WPF filter-control editor for the query builder that lets a filter operand be bound to a query
 * parameter. It keeps a QueryParametersColumn listing the FiltersView's existing parameters,
 * followed by two command entries: one creates a new query parameter and one creates a new
 * external (report) parameter. Choosing an entry adds a query parameter through
 * FiltersView.Presenter and resets the node's operator to use it. The static constructor registers
 * the dependency properties and dialog accessors, and a FiltersView change rebuilds the columns.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Utils;
using DevExpress.DataAccess;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Native.ReportDesignIntegration;
using DevExpress.DataAccess.UI.Native.ReportDesignIntegration.Extensions;
using DevExpress.DataAccess.UI.Native.Wizard.Services;
using DevExpress.DataAccess.UI.Native.Wizard.ViewModel;
using DevExpress.DataAccess.UI.Wizard.Views;
using DevExpress.DataAccess.Wizard.Extensions;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Editors.Filtering;
using DevExpress.XtraEditors.Filtering;
using DevExpress.DataAccess.UI.Localization;
using Expression = DevExpress.DataAccess.Expression;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class QueryBuilderFilterControlEditor : FilterControlEditorEx {
		/// <summary>
		/// Filled by the registration in the static constructor; each accessor runs the given
		/// action with a dialog service built from the matching template property.
		/// </summary>
		static readonly Action<QueryBuilderFilterControlEditor, Action<IDialogService>> reportParameterEditorAccessor;
		static readonly Action<QueryBuilderFilterControlEditor, Action<IDialogService>> queryParameterEditorAccessor;

		public static readonly DependencyProperty FiltersViewProperty;
		public static readonly DependencyProperty ReportParameterEditorTemplateProperty;
		public static readonly DependencyProperty QueryParameterEditorTemplateProperty;
		static readonly DependencyPropertyKey QueryParametersColumnPropertyKey;
		public static readonly DependencyProperty QueryParametersColumnProperty;

		/// <summary>
		/// Registrations are chained on one registrator; the FiltersView change callback rebuilds
		/// the parameter columns only when the new value is non-null.
		/// </summary>
		static QueryBuilderFilterControlEditor() {
			ServiceTemplatePropertyRegistrator.RegisterServiceTemplateProperty<QueryBuilderFilterControlEditor, IDialogService>
				(
					ServiceTemplatePropertyRegistrator.RegisterServiceTemplateProperty<QueryBuilderFilterControlEditor, IDialogService>
					(
						DependencyPropertyRegistrator<QueryBuilderFilterControlEditor>.New(),
						d => d.ReportParameterEditorTemplate,
						out ReportParameterEditorTemplateProperty,
						out reportParameterEditorAccessor,
						null
					),
					d => d.QueryParameterEditorTemplate,
					out QueryParameterEditorTemplateProperty,
					out queryParameterEditorAccessor,
					null
				)
				.RegisterReadOnly
				(
					d => d.QueryParametersColumn,
					out QueryParametersColumnPropertyKey,
					out QueryParametersColumnProperty,
					null,
					null
				)
				.Register
				(
					d => d.FiltersView,
					out FiltersViewProperty,
					null,
					d =>
						d.FiltersView.Do(x => d.UpdateParametersColumn()),
					null
				)
				.OverrideDefaultStyleKey();
		}

		/// <summary>
		/// Command entries carry a null Parameter, so only real query parameters are compared, with
		/// ordinal (case-sensitive) matching.
		/// </summary>
		readonly Predicate<string> queryParameterNameExists;
		readonly PrefixNameGenerator nameGenerator;
		readonly ICommand createExternalParameterCommand;
		readonly ICommand createQueryParameterCommand;
		readonly ICommand reportParameterClickCommand;
		public QueryBuilderFilterControlEditor() {
			queryParameterNameExists =
				s => QueryParametersColumn
					.Where(x => x.Parameter != null)
					.Any(p => string.Equals(s, p.Parameter.Name, StringComparison.Ordinal));
			// Names start from a localized prefix and counter 1; the existence predicate is passed
			// at each generation.
			nameGenerator = new PrefixNameGenerator(DataAccessLocalizer.GetString(DataAccessStringId.CaptionNewParameterName), 1);
			// A null parameter is ignored; otherwise the report parameter is wrapped as an
			// expression query parameter and added.
			reportParameterClickCommand = DelegateCommandFactory.Create<IParameter>(parameter =>
				parameter.Do(x =>
					AddQueryParameter(ToExternalQueryParameter(parameter))
				), false);
			createQueryParameterCommand = DelegateCommandFactory.Create(() => {
				// The new parameter takes the type of the property named by the node's first
				// operand.
				var queryParameter = new QueryParameter(nameGenerator.GenerateName(queryParameterNameExists), GetFirstOperandPropertyType(), null);
				var queryParameterViewModel = new QueryParameterViewModel(queryParameter);
				var result = MessageResult.None;
				// The result stays None unless the accessor actually runs the action, so nothing
				// is added then.
				DoWithQueryParameterEditor(dialog => {
					result = dialog.ShowDialog(MessageButton.OKCancel, DataAccessUILocalizer.GetString(DataAccessUIStringId.CaptionParameterEditor), queryParameterViewModel);
				});
				if(result == MessageResult.OK) {
					AddQueryParameter(queryParameterViewModel.QueryParameter);
				}
			});
			createExternalParameterCommand = DelegateCommandFactory.Create(() => {
				// Here the service must be non-null.
				var param = ParameterService.CreateParameter(GetFirstOperandPropertyType());
				var viewModel = new ParameterEditorViewModel(ParameterService, param);
				var msgResult = MessageResult.None;
				DoWithReportParameterEditor(dialog => {
					msgResult = dialog.ShowDialog(MessageButton.OKCancel, ParameterService.AddParameterString, viewModel);
				});
				// On anything but OK, the created parameter is dropped without being registered
				// with the service.
				if(msgResult != MessageResult.OK)
					return;
				ParameterService.AddParameter(param);
				AddQueryParameter(ToExternalQueryParameter(param));
				// Inserting at Count - 1 keeps the trailing "add parameter" command entry last.
				ParametersColumn.Insert(ParametersColumn.Count - 1, CreateFilterColumnWithCommand(param.Name, param, reportParameterClickCommand));
				ResetOperator(new OperandParameter(param.Name));
			});
		}
		public override ICommand ReportParameterClickCommand { get { return reportParameterClickCommand; } }
		protected void DoWithReportParameterEditor(Action<IDialogService> action) {
			reportParameterEditorAccessor(this, action);
		}
		public DataTemplate ReportParameterEditorTemplate {
			get { return (DataTemplate)GetValue(ReportParameterEditorTemplateProperty); }
			set { SetValue(ReportParameterEditorTemplateProperty, value); }
		}
		protected void DoWithQueryParameterEditor(Action<IDialogService> action) {
			queryParameterEditorAccessor(this, action);
		}
		public DataTemplate QueryParameterEditorTemplate {
			get { return (DataTemplate)GetValue(QueryParameterEditorTemplateProperty); }
			set { SetValue(QueryParameterEditorTemplateProperty, value); }
		}
		public FiltersView FiltersView {
			get { return (FiltersView)GetValue(FiltersViewProperty); }
			set { SetValue(FiltersViewProperty, value); }
		}
		public ObservableCollection<FilterColumnWithCommand> QueryParametersColumn {
			get { return (ObservableCollection<FilterColumnWithCommand>)GetValue(QueryParametersColumnProperty); }
			private set { SetValue(QueryParametersColumnPropertyKey, value); }
		}
		/// <summary>
		/// Rebuilds both columns. The layout is the existing parameters, then "new query
		/// parameter", then "new external parameter", and AddQueryParameter relies on those two
		/// trailing entries. For example, 3 existing parameters give 5 entries, and a new one is
		/// inserted at index 3.
		/// </summary>
		protected override void UpdateParametersColumn() {
			if(FiltersView == null) {
				return;
			}
			base.UpdateParametersColumn();
			// A fresh collection is assigned instead of clearing, so bindings to the read-only
			// property see a new value.
			SetValue(QueryParametersColumnPropertyKey, new ObservableCollection<FilterColumnWithCommand>());
			foreach(var existingParameter in FiltersView.ExistingParameters) {
				QueryParametersColumn.Add(CreateFilterColumnWithCommand(existingParameter.Name, existingParameter, ReportParameterClickCommand));
			}
			QueryParametersColumn.Add(CreateFilterColumnWithCommand(DataAccessUILocalizer.GetString(DataAccessUIStringId.NewQueryParameterString), null, createQueryParameterCommand));
			QueryParametersColumn.Add(CreateFilterColumnWithCommand(DataAccessUILocalizer.GetString(DataAccessUIStringId.NewExternalQueryParameterString), null, createExternalParameterCommand));
			// The "add parameter" entry is appended last to the base column, and only when both a
			// service and a column exist.
			if(ParameterService != null && ParametersColumn != null) {
				ParametersColumn.Add(CreateFilterColumnWithCommand(ParameterService.AddParameterString, null, createExternalParameterCommand));
			}
		}
		protected override void ResetParametersOperator(object oldValue) {
			if(QueryParametersColumn != null) {
				// Command entries are skipped; if no real query parameter exists, the operator is
				// left unchanged.
				if(QueryParametersColumn.Any(x => x.Parameter != null)) {
					ResetOperator(new OperandParameter(QueryParametersColumn.First(x => x.Parameter != null).FilterColumn.FieldName));
				}
			}
		}

		/// <summary>
		/// Builds a query parameter of type Expression whose text refers to the report parameter.
		/// For example, name "p1" gives "[Parameters.p1]", evaluated as the report parameter's
		/// type.
		/// </summary>
		static IParameter ToExternalQueryParameter(IParameter parameter) {
			var expression = new Expression($"[Parameters.{parameter.Name}]", parameter.Type);
			return new QueryParameter(parameter.Name, typeof(Expression), expression);
		}

		void AddQueryParameter(IParameter queryParameter) {
			// Only unknown names are created; a name that already exists just becomes the selected
			// operand below.
			if(!queryParameterNameExists(queryParameter.Name)) {
				var newParameter = FiltersView.Presenter.CreateParameter(queryParameter.Name, queryParameter.Type);
				// The parameter is looked up by the name the presenter returned, and its value is
				// copied from the source parameter.
				var parameter = FiltersView.ExistingParameters.First(p => p.Name == newParameter.Name);
				parameter.Value = queryParameter.Value;
				// Count - 2 places the entry before the two trailing command entries.
				QueryParametersColumn.Insert(QueryParametersColumn.Count - 2, CreateFilterColumnWithCommand(queryParameter.Name, queryParameter, ReportParameterClickCommand));
			}
			ResetOperator(new OperandParameter(queryParameter.Name));
		}
		Type GetFirstOperandPropertyType() {
			// Throws InvalidOperationException when no additional property matches the first
			// operand's name.
			return FiltersView.AdditionalProperties.First(x => x.Name == Node.FirstOperand.PropertyName).Type;
		}

		/// <summary>
		/// Holds the same QueryParameter instance the dialog edits, so the edited object is the one
		/// added afterwards.
		/// </summary>
		class QueryParameterViewModel : ImmutableObject {
			readonly QueryParameter queryParameter;
			public QueryParameterViewModel(QueryParameter queryParameter) {
				this.queryParameter = queryParameter;
			}
			public QueryParameter QueryParameter { get { return queryParameter; } }
		}
	}
}
