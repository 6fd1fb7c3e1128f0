/*
 * Applies the base auto-suggest styling, then gives the editor a themed grid popup template if no
 * template was set.
 */
using System.Windows;
using DevExpress.Utils;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Grid.Themes;
namespace DevExpress.Garsator.Editors {
	public class AutoSuggestGridStyleSettings : AutoSuggestEditStyleSettings {
		public override void ApplyToEdit(BaseEdit editor) {
			base.ApplyToEdit(editor);
			// Throws InvalidCastException unless the editor is an AutoSuggestEdit.
			var edit = (AutoSuggestEdit)editor;
			if(!edit.IsPropertySet(PopupBaseEdit.PopupContentTemplateProperty)) {
				var baseEdit = editor;
				var key = new AutoCompleteEditThemeKeyExtension() { ResourceKey = AutoCompleteEditGridThemeKeys.PopupContentTemplate, ThemeName = ThemeHelper.GetEditorThemeName(editor) };
				object resource = baseEdit.TryFindResource(key);
				// SetCurrentValue keeps existing bindings; a missing resource leaves the template
				// unset.
				if(resource != null)
					editor.SetCurrentValue(PopupBaseEdit.PopupContentTemplateProperty, resource);
			}
		}
	}
}
