// Stand-in for the control suite's markup extension base (absent framework).
using System;
using System.Windows.Markup;

namespace DevExpress.Garsator.DXBinding {
	public abstract class DXMarkupExtensionBase : MarkupExtension {
		protected IProvideValueTarget TargetProvider { get; }
		/// <summary>
		/// Returns null without calling ProvideValueCore, unlike the library.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider) { return default; }
		protected abstract object ProvideValueCore();
		protected static bool IsInTemplate(IProvideValueTarget targetProvider) { return default; }
		protected static bool IsInBinding(IProvideValueTarget targetProvider) { return default; }
		protected static bool IsInSetter(IProvideValueTarget targetProvider) { return default; }
	}
}
