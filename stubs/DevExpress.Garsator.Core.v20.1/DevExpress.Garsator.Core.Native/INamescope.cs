// Stand-in for the control suite's render template name scope (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public interface INamescope {
		FrameworkRenderElementContext GetElement(string name);
	}
}
