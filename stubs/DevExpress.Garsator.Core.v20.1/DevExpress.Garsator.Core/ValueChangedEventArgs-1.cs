// Stand-in for the control suite's value changed event args (absent framework).
namespace DevExpress.Garsator.Core {
	public class ValueChangedEventArgs<T> : System.EventArgs {
	}
}
