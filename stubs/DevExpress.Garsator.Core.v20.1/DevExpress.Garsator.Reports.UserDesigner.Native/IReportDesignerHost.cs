// Stand-in for the report designer's host service (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.Native {
    public interface IReportDesignerHost {
        string CreateValidName(object component);
        System.ComponentModel.Design.IComponentChangeService ChangeService { get; }
    }
}
