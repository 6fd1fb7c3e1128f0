// Stand-in for the control suite's parameters grid view model contract (absent framework).
namespace DevExpress.DataAccess.UI {
    public interface IParametersGridViewModel {
        DevExpress.DataAccess.Wizard.Services.IParameterService ParameterService { get; set; }
        string GetDisplayName(object arg0);
        void OnCreateExternalParameter(System.Func<DevExpress.DataAccess.Native.ParametersGrid.IPropertyGridView> arg0, object arg1);
        void OnExpressionEdit(System.Func<string, DevExpress.Data.Controls.ExpressionEditor.IExpressionEditorView> arg0, System.Func<DevExpress.Data.Controls.ExpressionEditor.ExpressionEditorContext> arg1, object arg2);
    }
}
