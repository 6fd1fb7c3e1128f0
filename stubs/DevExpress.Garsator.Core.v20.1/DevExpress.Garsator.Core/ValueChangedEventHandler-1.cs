// Stand-in for the control suite's value changed event handler (absent framework).
namespace DevExpress.Garsator.Core {
	public delegate void ValueChangedEventHandler<T>(object sender, ValueChangedEventArgs<T> e);
}
