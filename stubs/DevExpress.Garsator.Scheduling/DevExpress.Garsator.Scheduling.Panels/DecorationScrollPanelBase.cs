// Stand-in for the decoration panels' child factory, which the part's source leaves abstract (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract partial class DecorationScrollPanelBase {
		protected override FrameworkElement CreateChildCore() { return default; }
	}
}
