// Stand-in for the code view's line descriptor (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface ILineDescriptor : IDescriptor<IFormattedLine> {
        double Top { get; }
        double Bottom { get; }
        double Height { get; }
        FormattedSpanCollection FormattedSpans { get; }
    }
}
