// Stand-in for the control suite's bytes to image source converter (absent framework).
namespace DevExpress.Garsator.Editors {
	public class BytesToImageSourceConverter {
	}
}
