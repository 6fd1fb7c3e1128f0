/*
 * Hosts the list view. The control exposes the view and its list visual data as dependency
 * properties, both defaulting to null, and passes those two properties to its base constructor.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Mvvm.UI.Native;
using System.Linq.Expressions;
namespace DevExpress.Garsator.Scheduling.Visual {
	public class ListViewControl : ViewControlBase {
		public static readonly DependencyProperty ViewProperty;
		public static readonly DependencyProperty VisualDataProperty;
		public ListView View { get { return (ListView)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }
		public ListViewVisualData VisualData { get { return (ListViewVisualData)GetValue(VisualDataProperty); } set { SetValue(VisualDataProperty, value); } }
		static ListViewControl() {
			var dProp = DependencyPropertyRegistrator<ListViewControl>.New();
			dProp.OverrideDefaultStyleKey();
			dProp.Register(x => x.View, out ViewProperty, null);
			dProp.Register(x => x.VisualData, out VisualDataProperty, null);
		}
		public ListViewControl() : base(ViewProperty, VisualDataProperty) {
		}
		/// <summary>
		/// In design mode, the offered size is returned unmeasured, so the template's content is
		/// not measured there. Otherwise, the base measurement runs.
		/// </summary>
		protected override Size MeasureOverride(Size size) {
			if (DesignerProperties.GetIsInDesignMode(this))
				return size;
			return base.MeasureOverride(size);
		}
	}
}
