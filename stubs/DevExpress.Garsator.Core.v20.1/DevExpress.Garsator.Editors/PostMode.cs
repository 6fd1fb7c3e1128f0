// Stand-in for the control suite's editor value post mode (absent framework).
namespace DevExpress.Garsator.Editors {
    public enum PostMode {
        Immediate
    }
}
