// Stand-in for the control suite's behavior (absent framework).
namespace DevExpress.Mvvm.UI.Interactivity {
	public class Behavior<T> {
	}
}
