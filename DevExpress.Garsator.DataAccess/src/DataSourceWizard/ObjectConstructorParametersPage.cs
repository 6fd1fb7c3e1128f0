/*
 * Backs the wizard page that edits the parameters passed to an object's constructor. Initialize
 * wraps each incoming parameter in a ParameterViewModel linked to the parameter service's list.
 * GetParameters hands back that same collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Collections.ObjectModel;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
	using DevExpress.Data;
	using DevExpress.DataAccess.Wizard.Views;
	using DevExpress.DataAccess.UI.Localization;
	using DevExpress.Mvvm.DataAnnotations;
	[POCOViewModel()]
	public class ObjectConstructorParametersPage : ParametersPageBase, DevExpress.DataAccess.Wizard.Views.IObjectConstructorParametersPageView {
		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.ConstructorParametersPageDescription); } }
		public ObjectConstructorParametersPage(DevExpress.DataAccess.Wizard.Services.IParameterService parameterService) : base(parameterService) {
		}
		IEnumerable<IParameter> IObjectConstructorParametersPageView.GetParameters() {
			// Returns the live collection rather than a copy, so edits made on the page show up in
			// what the caller holds.
			var parameters = Parameters;
			return parameters;
		}
		void IObjectConstructorParametersPageView.Initialize(IEnumerable<IParameter> parameters) {
			// Every wrapper is created with the fixed flag set to true.
			Parameters = new ObservableCollection<ParameterViewModel>(parameters.Select(x =>ParameterViewModel.Create(x, ParameterServiceParameters, true)));
		}
	}
}
