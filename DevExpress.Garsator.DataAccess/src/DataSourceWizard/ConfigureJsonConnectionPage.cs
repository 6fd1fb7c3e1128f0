/*
 * Backs the step that edits the request details of a URI-based JSON connection: user name,
 * password and HTTP header parameters. Initialize copies these from the connection's UriJsonSource
 * into editable view models. The view interface builds a new HeaderParameterCollection from the
 * current list each time it is read.
 */
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Utils.IoC;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class ConfigureJsonConnectionPage : WizardPageBase, IConfigureJsonConnectionPageView {
        public virtual string UserName { get; set; }
        public virtual string Password { get; set; }
        public ObservableCollection<ParameterViewModel> HeaderParameters { get; set; }
        [Dependency]
        public IParameterService ParameterService { get; set; }
        HeaderParameterCollection IConfigureJsonConnectionPageView.HeaderParameters {
            get {
                var headerParameters = new HeaderParameterCollection();
                // Each read creates a new collection, so edits to a returned instance are not seen
                // by this page. HeaderParameters must already be set by Initialize, or Select
                // receives a null source and throws.
                headerParameters.AddRange(HeaderParameters.Select(HeaderParameter.FromIParameter).ToArray());
                return headerParameters;
            }
        }
        void IConfigureJsonConnectionPageView.Initialize(JsonDataConnection dataConnection) {
            var source = dataConnection.GetJsonSource() as UriJsonSource;
            if(source != null) {
                HeaderParameters = new ObservableCollection<ParameterViewModel>();
                foreach(var parameter in source.HeaderParameters) {
                    HeaderParameters.Add(ParameterViewModel.Create(parameter, HeaderParameters));
                }
                UserName = source.AuthenticationInfo.Username;
                Password = source.AuthenticationInfo.Password;
            } else {
                // Any other kind of source, including a null result from GetJsonSource, ends here
                // with an exception.
                throw new System.Exception("UriJsonSource is expected here");
            }
        }
        public override string Description { get; } = DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.EditJsonConnectionDescription);
    }
}
