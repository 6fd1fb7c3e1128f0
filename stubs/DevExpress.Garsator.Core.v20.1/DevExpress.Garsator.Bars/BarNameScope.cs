// Stand-in for the control suite's bar name scope (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Bars {
	public class BarNameScope {
		public static readonly DependencyProperty IsScopeOwnerProperty = DependencyProperty.RegisterAttached("IsScopeOwner", typeof(bool), typeof(BarNameScope));
	}
}
