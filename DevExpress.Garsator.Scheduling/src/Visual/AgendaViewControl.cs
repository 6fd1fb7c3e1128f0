/*
 * Hosts the agenda view. The control exposes the view, its agenda visual data and a group-row
 * style as dependency properties, all defaulting to null and with no change callbacks here. It
 * hands the view and visual-data properties to its base constructor.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Mvvm.UI.Native;
using System.Linq.Expressions;
namespace DevExpress.Garsator.Scheduling.Visual {
	public class AgendaViewControl : ViewControlBase {
		public static readonly DependencyProperty ViewProperty;
		public static readonly DependencyProperty VisualDataProperty;
		public static readonly DependencyProperty GroupRowStyleProperty;
		public AgendaView View { get { return (AgendaView)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }
		public AgendaViewVisualData VisualData { get { return (AgendaViewVisualData)GetValue(VisualDataProperty); } set { SetValue(VisualDataProperty, value); } }
		public Style GroupRowStyle { get { return (Style)GetValue(GroupRowStyleProperty); } set { SetValue(GroupRowStyleProperty, value); } }
		static AgendaViewControl() {
			var dProp = DependencyPropertyRegistrator<AgendaViewControl>.New();
			dProp.OverrideDefaultStyleKey();
			dProp.Register(x => x.View, out ViewProperty, null);
			dProp.Register(x => x.VisualData, out VisualDataProperty, null);
			dProp.Register(x => x.GroupRowStyle, out GroupRowStyleProperty, (Style)null);
		}
		public AgendaViewControl() : base(ViewProperty, VisualDataProperty) {
		}
		/// <summary>
		/// In the designer, the offered size is returned as the desired size without measuring the
		/// template's content. At run time, measurement goes through the base class.
		/// </summary>
		protected override Size MeasureOverride(Size size) {
			if (DesignerProperties.GetIsInDesignMode(this))
				return size;
			return base.MeasureOverride(size);
		}
	}
}
