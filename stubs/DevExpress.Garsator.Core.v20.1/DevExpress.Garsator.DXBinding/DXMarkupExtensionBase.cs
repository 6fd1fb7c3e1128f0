// Stand-in for the control suite's markup extension base (absent framework).
using System.Windows.Markup;

namespace DevExpress.Garsator.DXBinding {
	public abstract class DXMarkupExtensionBase : MarkupExtension {
	}
}
