// Stand-in for the control suite's column and band base (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public abstract class BaseColumn : DependencyObject {
	}
}
