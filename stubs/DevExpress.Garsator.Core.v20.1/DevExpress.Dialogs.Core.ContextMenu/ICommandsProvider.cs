// Stand-in for the control suite's context menu commands provider contract (absent framework).
namespace DevExpress.Dialogs.Core.ContextMenu {
    public interface ICommandsProvider {
    }
}
