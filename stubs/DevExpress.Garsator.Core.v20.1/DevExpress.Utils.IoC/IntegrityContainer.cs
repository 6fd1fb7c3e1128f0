// Stand-in for the control suite's integrity container (absent framework).
namespace DevExpress.Utils.IoC {
    public class IntegrityContainer {
    }
}
