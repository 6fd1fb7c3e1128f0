// Stand-in for the code view's span descriptor (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface ISpanDescriptor : IDescriptor<IFormattedSpan> {
        double Left { get; }
        double Right { get; }
        string Text { get; }
    }
}
