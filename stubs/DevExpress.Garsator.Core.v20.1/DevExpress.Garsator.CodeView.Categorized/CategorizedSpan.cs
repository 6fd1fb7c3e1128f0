// Stand-in for the code view's categorized span (absent framework).
namespace DevExpress.Garsator.CodeView.Categorized {
    public class CategorizedSpan {
        public CategorizedSpan(Span span, string category) { }
    }
}
