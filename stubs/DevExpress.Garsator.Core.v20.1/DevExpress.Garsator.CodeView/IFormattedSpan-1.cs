// Stand-in for the code view's formatted span with a typed text run (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface IFormattedSpan<T> : IFormattedSpan {
    }
}
