// Stand-in for the control suite's chrome (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class Chrome {
	}
}
