// Stand-in for the code view's formatted tab span (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface IFormattedTabSpan : IFormattedSpan {
    }
}
