// Stand-in for the control suite's bound property contract (absent framework).
namespace DevExpress.Data {
    public interface IBoundProperty {
    }
}
