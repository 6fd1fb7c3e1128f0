// Stand-in for the code view's positioned object descriptor (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface IDescriptor<T> {
        T Object { get; }
        Span Span { get; }
        int Index { get; }
    }
}
