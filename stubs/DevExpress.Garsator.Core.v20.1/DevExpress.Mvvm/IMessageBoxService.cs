// Stand-in for the control suite's message box service contract (absent framework).
namespace DevExpress.Mvvm {
	public interface IMessageBoxService {
	}
}
