// Stand-in for the control suite's native POINT structure (absent framework).
namespace DevExpress.Dialogs.Core.Base.Structures {
    public struct POINT {
    }
}
