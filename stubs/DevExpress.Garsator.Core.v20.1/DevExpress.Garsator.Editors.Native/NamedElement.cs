// Stand-in for the control suite's named element of an editor's item list (absent framework).
namespace DevExpress.Garsator.Editors.Native {
	public class NamedElement {
		public object Id { get; }
	}
}
