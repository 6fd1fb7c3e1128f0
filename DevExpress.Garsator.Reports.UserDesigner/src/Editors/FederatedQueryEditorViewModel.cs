/*
 * Provides the view model for editing a federated query. It hands the services registry, the
 * federation data-source model and the parameter service to the shared connection-configuration
 * base, and names the federated-query page as the page the wizard opens on. The wizard extensions
 * are only stored so callers can read them back.
 */
namespace DevExpress.Garsator.Reports.UserDesigner.Editors {
	using System;
	using System.Collections.Generic;
	using DevExpress.DataAccess.Wizard.Model;
	using DevExpress.DataAccess.Wizard.Presenters;
	using DevExpress.DataAccess.Wizard.Services;
	using DevExpress.Utils;
	using DevExpress.Garsator.DataAccess.DataSourceWizard;
	using DevExpress.Garsator.DataAccess.Native;
	using DevExpress.Garsator.Reports.UserDesigner.Native;

	public class FederatedQueryEditorViewModel : ConnectionConfigurationViewModelBase {
		public FederatedQueryEditorViewModel(IParameterService parameterService, IEnumerable<EntryBase> servicesRegistry, IFederationDataSourceModel dataSourceModel, IDataSourceWizardExtensions dataSourceWizardExtensions) :
			base(servicesRegistry, null, dataSourceModel, parameterService) {
			Guard.ArgumentNotNull(parameterService, "parameterService");
			this.DataSourceWizardExtensions = dataSourceWizardExtensions;
		}
		public IDataSourceWizardExtensions DataSourceWizardExtensions { get; private set; }
		public override Type StartPage { get { return typeof(ConfigureFederatedQueryPage<IFederationDataSourceModel>); } }
	}
}
