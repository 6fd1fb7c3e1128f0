// Stand-in for the control suite's framework content element base (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Core {
	public class DXFrameworkContentElement : FrameworkContentElement {
	}
}
