// Stand-in for the code view's formatted line (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface IFormattedLine {
        FormattedSpanCollection FormattedSpans { get; set; }
        IDocumentOptions Options { get; }
        int Length { get; }
        void Invalidate();
    }
}
