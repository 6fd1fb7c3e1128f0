// Stand-in for the control suite's splash screen service contract (absent framework).
namespace DevExpress.Mvvm {
    public interface ISplashScreenService {
    }
}
