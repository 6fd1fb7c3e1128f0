/*
 * Content control for a group footer row that uses its own default style and keeps the content
 * presenter part from its template.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Grid {
	[DXToolboxBrowsable(false)]
	public class GroupFooterRowControl : ContentControl {
		public GroupFooterRowControl() {
			this.SetDefaultStyleKey(typeof(GroupFooterRowControl));
		}
		internal FrameworkElement GroupFooterContentPresenter { get; private set; }
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			// Null until the template is applied, or if the part is missing or is not a
			// FrameworkElement.
			GroupFooterContentPresenter = GetTemplateChild("PART_GroupFooterContentPresenter") as FrameworkElement;
		}
	}
}
