// Stand-in for the control suite's shell folder contract (absent framework).
namespace DevExpress.Dialogs.Core.Items {
    public interface IShellObjectFolder : IShellObject {
    }
}
