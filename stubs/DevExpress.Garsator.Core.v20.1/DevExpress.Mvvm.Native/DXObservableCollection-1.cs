// Stand-in for the control suite's dx observable collection (absent framework).
namespace DevExpress.Mvvm.Native {
	public class DXObservableCollection<T> {
	}
}
