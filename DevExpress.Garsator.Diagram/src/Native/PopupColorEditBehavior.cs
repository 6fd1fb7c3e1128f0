/*
 * Connects an ExtendedColorEdit popup to a diagram edit unit in both directions. When the user
 * applies a color, the editor's LastAppliedColor arrives through a binding and is turned into
 * EditorColor: a theme color id when the theme palette is selected, otherwise a solid brush. That
 * value is copied to the two-way DiagramColor, and the editor is then refreshed from DiagramColor.
 * The refresh resets the editor's LastAppliedColor to null. A change of Diagram rebinds Theme, and
 * a change of Theme reloads the editor's palettes.
 */
using System.Text;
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
using System.ComponentModel;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Garsator.Diagram.Native {
	public class PopupColorEditBehavior : Behavior<ExtendedColorEdit> {
		/// <summary>
		/// Theme color used for a new edit unit when EditablePropertyName is set while EditorColor
		/// is still null.
		/// </summary>
		const DiagramThemeColorId DefaultColorId = DiagramThemeColorId.ItemsFillColor;
		public static readonly DependencyProperty DiagramProperty;
		public static readonly DependencyProperty ThemeProperty;
		public static readonly DependencyProperty LastAppliedColorProperty;
		public static readonly DependencyProperty DiagramColorProperty;
		private static readonly DependencyPropertyKey EditorColorPropertyKey;
		public static readonly DependencyProperty EditorColorProperty;
		string editablePropertyName;
		static PopupColorEditBehavior() {
			var registrator = DependencyPropertyRegistrator<PopupColorEditBehavior>.New()
				.Register(x => x.Diagram, out DiagramProperty, (DiagramControl)null, (d, e) => d.OnDiagramChanged())
				.Register(x => x.Theme, out ThemeProperty, (DiagramTheme)null, (d, e) => d.OnThemeChanged())
				.Register(x => x.LastAppliedColor, out LastAppliedColorProperty, (Color?)null, (d, e) => d.OnColorEditLastAppliedColorChanged())
				.Register(x => x.DiagramColor, out DiagramColorProperty, (DiagramItemEditUnit)null, (d, e) => d.UpdateColorEditColor(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
				.RegisterReadOnly(x => x.EditorColor, out EditorColorPropertyKey, out EditorColorProperty, (DiagramItemEditUnit)null, (d, e) => d.OnEditorColorChanged());
		}
		public DiagramControl Diagram {
			get { return (DiagramControl)GetValue(DiagramProperty); }
			set { SetValue(DiagramProperty, value); }
		}
		public DiagramTheme Theme {
			get { return (DiagramTheme)GetValue(ThemeProperty); }
			set { SetValue(ThemeProperty, value); }
		}
		public Color? LastAppliedColor {
			get { return (Color?)GetValue(LastAppliedColorProperty); }
			set { SetValue(LastAppliedColorProperty, value); }
		}
		public DiagramItemEditUnit DiagramColor {
			get { return (DiagramItemEditUnit)GetValue(DiagramColorProperty); }
			set { SetValue(DiagramColorProperty, value); }
		}
		public DiagramItemEditUnit EditorColor {
			get { return (DiagramItemEditUnit)GetValue(EditorColorProperty); }
			private set { SetValue(EditorColorPropertyKey, value); }
		}
		static DiagramItemEditUnit GetDefaultEditUnit(string editablePropertyName) {
			return DiagramItemEditUnit.CreateEditUnit(DiagramItemStyleHelper.GetColorIdPropertyDescriptor(editablePropertyName), DefaultColorId);
		}
		public string EditablePropertyName {
			get { return editablePropertyName; }
			set {
				// Equal values are ignored, so the default edit unit logic runs only on a real
				// change of the name.
				if(editablePropertyName == value) return;
				editablePropertyName = value;
				OnEditablePropertyNameChanged();
			}
		}
		public PopupColorEditBehavior() : base() {
			InteractionHelper.SetBehaviorInDesignMode(this, InteractionBehaviorInDesignMode.AsWell);
		}
		protected override void OnAttached() {
			base.OnAttached();
			// This binding is the only route by which colors applied in the editor reach the
			// behavior; OnDetaching removes it.
			BindingOperations.SetBinding(this, LastAppliedColorProperty, new Binding(ExtendedColorEdit.LastAppliedColorProperty.Name) { Source = AssociatedObject });
			OnThemeChanged();
			UpdateColorEditColor();
		}
		protected override void OnDetaching() {
			BindingOperations.ClearBinding(this, LastAppliedColorProperty);
			// If Diagram was bound and nothing else supplies a value, clearing resets it to null,
			// and its callback then drops the Theme binding as well.
			BindingOperations.ClearBinding(this, DiagramProperty);
			base.OnDetaching();
		}
		void OnDiagramChanged() {
			BindingOperations.ClearBinding(this, ThemeProperty);
			if(Diagram != null)
				BindingOperations.SetBinding(this, ThemeProperty, new Binding(DiagramControl.ThemeProperty.Name) { Source = Diagram });
			// Refreshes the editor so it shows the color resolved against the new diagram's theme.
			UpdateColorEditColor();
		}
		void OnThemeChanged() {
			if(Theme != null && AssociatedObject != null)
				AssociatedObject.Palettes = DiagramThemeHelper.GetColorEditPalette(Theme.ColorPalette);
		}
		void OnColorEditLastAppliedColorChanged() {
			// Null means nothing was applied, and UpdateColorEditColor writes null after every
			// refresh, so that reset never creates a new edit unit.
			if(!LastAppliedColor.HasValue) return;
			// The theme palette is recognized by comparing the selected palette's name with the
			// editor's localized theme colors caption.
			bool isThemedColor = AssociatedObject.EditColorPaletteName == DevExpress.Garsator.Editors.EditorLocalizer.GetString(DevExpress.Garsator.Editors.EditorStringId.ColorEditThemeColors);
			PropertyDescriptor descriptor = isThemedColor ?
				DiagramItemStyleHelper.GetColorIdPropertyDescriptor(EditablePropertyName) :
				DiagramItemStyleHelper.GetColorPropertyDescriptor(EditablePropertyName);
			var coreColor = LastAppliedColor.Value.ToCoreColor();
			object brushInfo = isThemedColor ?
				(object)DiagramItemStyleHelper.GetColorIdByColor(Diagram.Theme.ColorPalette, coreColor).Value :
				(object)new SolidColorBrushInfo(coreColor);
			// Assigning EditorColor runs OnEditorColorChanged only when the new unit differs from
			// the current one.
			EditorColor = DiagramItemEditUnit.CreateEditUnit(descriptor, brushInfo);
		}
		void OnEditorColorChanged() {
			DiagramColor = EditorColor;
			// Called explicitly because, when DiagramColor already holds this value, its own
			// callback does not fire and the editor would not be refreshed.
			UpdateColorEditColor();
		}
		void OnEditablePropertyNameChanged() {
			// An existing EditorColor is kept, so the ItemsFillColor default is created only when
			// no unit exists yet, and it then reaches DiagramColor through OnEditorColorChanged.
			EditorColor = EditorColor ?? GetDefaultEditUnit(EditablePropertyName);
		}
		void UpdateColorEditColor() {
			if(Diagram != null && AssociatedObject != null) {
				var colorEdit = AssociatedObject;
				System.Drawing.Color? color = DiagramItemStyleHelper.GetColorByEditUnit(DiagramColor, EditablePropertyName, Diagram.Theme.With(x => x.ColorPalette));
				// When the edit unit yields no color, the editor shows the default color of the
				// diagram's brush for the edited property.
				colorEdit.EditValue = (color ?? DiagramItemStyleHelper.GetDefaultColorFromBrush(Diagram, EditablePropertyName)).ToPlatformColor();
				// Resetting to null means that applying the same color again still changes
				// LastAppliedColor and fires its callback.
				AssociatedObject.LastAppliedColor = null;
			}
		}
	}
}
