// Stand-in for the control suite's editor string id converter (absent framework).
namespace DevExpress.Garsator.Core {
    public class EditorStringIdConverter {
    }
}
