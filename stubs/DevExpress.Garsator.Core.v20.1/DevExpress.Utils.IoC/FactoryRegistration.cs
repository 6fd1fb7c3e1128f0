// Stand-in for the control suite's factory registration (absent framework).
namespace DevExpress.Utils.IoC {
    public class FactoryRegistration {
    }
}
