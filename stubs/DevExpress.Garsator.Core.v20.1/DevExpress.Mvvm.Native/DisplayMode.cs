// Stand-in for the observable collection's change notification mode (absent framework).
namespace DevExpress.Mvvm.Native {
	public enum DisplayMode {
		Immediate
	}
}
