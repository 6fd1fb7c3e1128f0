// Stand-in for the control suite's markup extension base (absent framework).
using System;
using System.Windows.Markup;

namespace DevExpress.Garsator.DXBinding {
	public abstract class DXMarkupExtensionBase : MarkupExtension {
		public override object ProvideValue(IServiceProvider serviceProvider) { return default; }
		protected abstract object ProvideValueCore();
	}
}
