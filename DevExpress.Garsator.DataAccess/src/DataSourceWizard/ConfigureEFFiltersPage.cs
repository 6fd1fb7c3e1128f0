/*
 * Wizard step that edits filters for Entity Framework DbSets. The wizard calls Initialize first;
 * it builds an EFFiltersViewModel from the filters and table schemas, and FiltersViewModel is null
 * until then. EditFilterCommand passes the chosen filter to the view model's EditFilter together
 * with a factory for the editor view. Filters reads back the current filter of each filter view
 * model as an array.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Input;
	using DevExpress.Mvvm.Native;
	using DevExpress.DataAccess.EntityFramework;
	using DevExpress.DataAccess.UI.EntityFramework;
	using DevExpress.DataAccess.UI.Localization;
	using DevExpress.DataAccess.Wizard.Services;
	using DevExpress.DataAccess.Wizard.Views;
	using DevExpress.Garsator.DataAccess.DataSourceWizard.Native;
	using DevExpress.Garsator.DataAccess.Native.Editors;
	using DevExpress.Xpo.DB;

	public class ConfigureEFFiltersPage : WizardPageBase, IConfigureEFFiltersPageView {
		EFFiltersViewModel filtersViewModel;

		readonly IFilterStringEditorDialogAccessor filterStringEditorDialogAccessor;
		readonly IParameterService parameterService;
		readonly ICommand editFilterCommand;

		public ConfigureEFFiltersPage(IFilterStringEditorDialogAccessor filterStringEditorDialogAccessor, IParameterService parameterService) : base() {
			this.filterStringEditorDialogAccessor = filterStringEditorDialogAccessor;
			this.parameterService = parameterService;

			// Created once and typed to DBSetFilterViewModel, so the command parameter bound in
			// the view must be a filter view model.
			editFilterCommand = DelegateCommandFactory.Create<DBSetFilterViewModel>(EditFilter);
		}
		public override string Description {
			get { return DataAccessUILocalizer.GetString(DataAccessUIStringId.EFQueryBuilderFilterListViewColumnHeadText); }
		}

		public EFFiltersViewModel FiltersViewModel => filtersViewModel;
		public IFilterStringEditorDialogAccessor FilterStringEditorDialogAccessor => filterStringEditorDialogAccessor;
		public IParameterService ParameterService => parameterService;
		public ICommand EditFilterCommand => editFilterCommand;

		DBSetFilter[] IConfigureEFFiltersPageView.Filters { get { return filtersViewModel.Filters.Select(x => x.Filter).ToArray(); } }
		void IConfigureEFFiltersPageView.Initialize(DBSetFilter[] filters, IDictionary<string, DevExpress.Xpo.DB.DBTable> dbTables) {
			// Each call builds a new view model, dropping any edits made after an earlier
			// initialization.
			filtersViewModel = new EFFiltersViewModel(filters, dbTables, parameterService, null, new ParameterEditorService());
		}
		void EditFilter(DBSetFilterViewModel filter) {
			// A null command parameter does nothing.
			if(filter == null) return;
			// A factory is passed instead of a view, so a new FilterView2 is created each time the
			// view model invokes it.
			filtersViewModel.EditFilter(() => new FilterView2(parameterService, filterStringEditorDialogAccessor, null), filter);
		}
	}
}
