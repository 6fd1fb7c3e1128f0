// Stand-in for the control suite's render template (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class RenderTemplate {
	}
}
