// Stand-in for the control suite's in-place editor owner (absent framework).
namespace DevExpress.Garsator.Editors {
	public abstract class InplaceEditorOwnerBase {
	}
}
