// Stand-in for the control suite's shell item contract (absent framework).
namespace DevExpress.Dialogs.Core.Items {
    public interface IShellObject {
        string DisplayText { get; }
    }
}
