// Stand-in for the control suite's parameters grid view model contract (absent framework).
namespace DevExpress.DataAccess.UI {
    public interface IParametersGridViewModel {
        DevExpress.DataAccess.Wizard.Services.IParameterService ParameterService { get; set; }
        string GetDisplayName(object arg0);
        void OnCreateExternalParameter(object arg0, object arg1);
        void OnExpressionEdit(object arg0, object arg1, object arg2);
    }
}
