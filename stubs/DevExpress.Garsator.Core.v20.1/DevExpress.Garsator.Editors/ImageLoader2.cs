// Stand-in for the control suite's image loader (absent framework).
using System.Windows.Media;

namespace DevExpress.Garsator.Editors {
	public static class ImageLoader2 {
		public static byte[] ImageToByteArray(ImageSource image, object a, object b) { return default; }
	}
}
