// Stand-in for the control suite's parameter contract (absent framework).
namespace DevExpress.Data {
    public interface IParameter {
    }
}
