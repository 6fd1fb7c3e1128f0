/*
 * Gives the selector its own default style key, so a style keyed by this type applies to it.
 */
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class GroupRowCheckBoxSelector : Control {
		static GroupRowCheckBoxSelector() {
			var ownerType = typeof(GroupRowCheckBoxSelector);
			DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
		}
	}
}
