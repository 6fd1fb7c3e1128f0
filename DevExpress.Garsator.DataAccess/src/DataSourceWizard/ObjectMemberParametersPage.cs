/*
 * Backs the wizard page that edits the arguments of an object member. It mirrors the constructor
 * parameters page: Initialize builds the view-model collection, and GetParameters returns it.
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
	public class ObjectMemberParametersPage : ParametersPageBase, DevExpress.DataAccess.Wizard.Views.IObjectMemberParametersPageView {
		public override string Description { get { return DataAccessUILocalizerExtensions.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.ConfigureParametersCaption); } }
		public ObjectMemberParametersPage(DevExpress.DataAccess.Wizard.Services.IParameterService parameterService) : base(parameterService) {
		}
		IEnumerable<IParameter> IObjectMemberParametersPageView.GetParameters() {
			// Returns the collection itself, so the caller sees later edits made through the page.
			var parameters = Parameters;
			return parameters;
		}
		void IObjectMemberParametersPageView.Initialize(IEnumerable<IParameter> parameters) {
			// Each parameter is wrapped with the fixed flag on and given the service's parameters
			// as its source list.
			Parameters = new ObservableCollection<ParameterViewModel>(parameters.Select(x =>ParameterViewModel.Create(x, ParameterServiceParameters, true)));
		}
	}
}
