// Stand-in for the bars' name scope (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Bars {
	public class BarNameScope {
		public static readonly DependencyProperty IsScopeOwnerProperty = DependencyProperty.RegisterAttached("IsScopeOwner", typeof(bool), typeof(BarNameScope));
	}
}
