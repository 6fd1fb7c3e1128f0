/*
 * Names the theme resources used by the binding editor and its dialog.
 */
namespace DevExpress.Garsator.Diagram.Native {
	public enum BindingEditorThemeKeys {
		EditorTemplate,
		DialogServiceTemplate,
		DialogWindowStyle
	}
}
