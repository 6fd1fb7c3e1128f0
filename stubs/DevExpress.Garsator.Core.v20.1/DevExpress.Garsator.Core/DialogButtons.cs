// Stand-in for the control suite's dialog button set (absent framework).
namespace DevExpress.Garsator.Core {
    public enum DialogButtons {
        OkCancel
    }
}
