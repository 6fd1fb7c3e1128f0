// Stand-in for the control suite's editor settings provider (absent framework).
namespace DevExpress.Garsator.Editors.Helpers {
	public class EditorSettingsProvider {
	}
}
