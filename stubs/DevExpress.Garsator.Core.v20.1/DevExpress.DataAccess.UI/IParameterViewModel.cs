// Stand-in for the control suite's parameter view model contract (absent framework).
namespace DevExpress.DataAccess.UI {
    public interface IParameterViewModel {
        string Name { get; }
        bool IsExpression { get; set; }
        System.Type Type { get; set; }
    }
}
