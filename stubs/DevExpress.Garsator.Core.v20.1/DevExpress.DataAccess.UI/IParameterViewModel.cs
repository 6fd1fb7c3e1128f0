// Stand-in for the control suite's parameter view model contract (absent framework).
namespace DevExpress.DataAccess.UI {
    public interface IParameterViewModel {
        string Name { get; }
        public bool IsExpression { get; set; }
        public System.Type Type { get; set; }
    }
}
