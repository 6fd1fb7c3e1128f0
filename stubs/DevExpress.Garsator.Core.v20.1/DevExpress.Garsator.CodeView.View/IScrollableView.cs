// Stand-in for the code view's scrollable view (absent framework).
using DevExpress.Garsator.CodeView.ViewModel;
namespace DevExpress.Garsator.CodeView.View {
    public interface IScrollableView : IDocumentView {
        double HorizontalOffset { get; }
        double VerticalOffset { get; }
        IScrollableViewModel ScrollModel { get; }
    }
}
