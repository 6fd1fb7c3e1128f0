/*
 * Shows, as the background of a Border, the color that a diagram edit unit resolves to, with an
 * ARGB hex tooltip, and sets IsPopupOpen when the border is clicked. Changes to ColorEditUnit or
 * Theme recolor the border. A change of Diagram rebinds Theme to that diagram's Theme, and the
 * Theme callback then recolors. The edit unit is resolved against the theme palette first, then
 * against the diagram's default brush for EditablePropertyName, and the border turns transparent
 * with no tooltip when neither yields a color.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Diagram.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Editors;
using DevExpress.Utils;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Printing.Core;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.PropertyGrid;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Internal;
using DevExpress.Diagram.Core.Native;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace DevExpress.Garsator.Diagram.Native {
	public class ColorViewerBehavior : Behavior<Border> {
		public static readonly DependencyProperty ColorEditUnitProperty;
		public static readonly DependencyProperty DiagramProperty;
		public static readonly DependencyProperty ThemeProperty;
		public static readonly DependencyProperty IsPopupOpenProperty;
		static ColorViewerBehavior() {
			var registrator = DependencyPropertyRegistrator<ColorViewerBehavior>.New()
				.Register(x => x.ColorEditUnit, out ColorEditUnitProperty, (DiagramItemEditUnit)null, (d, e) => d.UpdateColor())
				.Register(x => x.Diagram, out DiagramProperty, (DiagramControl)null, (d, e) => d.OnDiagramChanged())
				.Register(x => x.Theme, out ThemeProperty, (DiagramTheme)null, (d, e) => d.UpdateColor())
				.Register(x => x.IsPopupOpen, out IsPopupOpenProperty, false);
		}
		public DiagramItemEditUnit ColorEditUnit {
			get { return (DiagramItemEditUnit)GetValue(ColorEditUnitProperty); }
			set { SetValue(ColorEditUnitProperty, value); }
		}
		public DiagramControl Diagram {
			get { return (DiagramControl)GetValue(DiagramProperty); }
			set { SetValue(DiagramProperty, value); }
		}
		public DiagramTheme Theme {
			get { return (DiagramTheme)GetValue(ThemeProperty); }
			set { SetValue(ThemeProperty, value); }
		}
		public bool IsPopupOpen {
			get { return (bool)GetValue(IsPopupOpenProperty); }
			set { SetValue(IsPopupOpenProperty, value); }
		}
		/// <summary>
		/// Plain CLR property with no notification: changing it does not recolor until attach or a
		/// later ColorEditUnit, Diagram or Theme change runs UpdateColor.
		/// </summary>
		public string EditablePropertyName { get; set; }
		public ColorViewerBehavior() : base() {
			InteractionHelper.SetBehaviorInDesignMode(this, InteractionBehaviorInDesignMode.AsWell);
		}
		protected override void OnAttached() {
			base.OnAttached();
			AssociatedObject.MouseDown += AssociatedObject_MouseDown;
			// Property callbacks that fired before attach returned early because AssociatedObject
			// was null, so the color is computed here once the border exists.
			UpdateColor();
		}
		void AssociatedObject_MouseDown(object sender, MouseButtonEventArgs e) {
			IsPopupOpen = true;
		}
		protected override void OnDetaching() {
			AssociatedObject.MouseDown -= AssociatedObject_MouseDown;
			base.OnDetaching();
		}
		void UpdateColor() {
			// Both the border and the diagram are required; a diagram without a theme still works
			// because With passes a null palette instead of reading through a null Theme.
			if(AssociatedObject == null || Diagram == null) return;
			// The fallback to the diagram's default brush color is used only when the edit unit
			// gives no color for this property.
			Color? glassColor = DiagramItemStyleHelper.GetColorByEditUnit(ColorEditUnit, EditablePropertyName, Diagram.Theme.With(x => x.ColorPalette)).ToPlatformColor() ??
				DiagramItemStyleHelper.GetDefaultColorFromBrush(Diagram, EditablePropertyName).ToPlatformColor();
			if(glassColor != null) {
				AssociatedObject.Background = new SolidColorBrush(glassColor.Value);
				UpdateToolTip();
			} else {
				AssociatedObject.Background = new SolidColorBrush(Colors.Transparent);
				AssociatedObject.ToolTip = null;
			}
		}
		void UpdateToolTip() {
			if(AssociatedObject.Background is SolidColorBrush) {
				Color color = ((SolidColorBrush)AssociatedObject.Background).Color;
				// Each channel becomes two uppercase hex digits, alpha first; opaque red gives
				// "#FFFF0000".
				AssociatedObject.ToolTip = string.Format("#{0}{1}{2}{3}", color.A.ToString("X2"), color.R.ToString("X2"), color.G.ToString("X2"), color.B.ToString("X2"));
			} else
				AssociatedObject.ToolTip = null;
		}
		void OnDiagramChanged() {
			// The old diagram's binding is removed first so Theme does not keep tracking it; the
			// new binding sets Theme, and its callback recolors the border.
			BindingOperations.ClearBinding(this, ThemeProperty);
			if(Diagram != null)
				BindingOperations.SetBinding(this, ThemeProperty, new Binding(DiagramControl.ThemeProperty.Name) { Source = Diagram });
		}
	}
}
