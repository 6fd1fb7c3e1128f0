// Stand-in for the control suite's auto-suggest editor style settings (absent framework).
namespace DevExpress.Garsator.Editors {
	public class AutoSuggestEditStyleSettings {
		public virtual void ApplyToEdit(BaseEdit editor) { }
	}
}
