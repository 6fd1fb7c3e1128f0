// Stand-in for the code view's string localizer (absent framework).
namespace DevExpress.Garsator.CodeView {
    public static class CodeViewLocalizer {
        public static string GetString(CodeViewStringId id) { return default; }
    }
}
