// Stand-in for the code view's scrollable view model (absent framework).
using System.Windows.Input;
namespace DevExpress.Garsator.CodeView.ViewModel {
    public interface IScrollableViewModel : IDocumentViewModel {
        ICommand MakeVisible { get; }
        ICommand PageUp { get; }
        ICommand PageDown { get; }
        double VPageSize { get; }
        double VerticalOffset { get; }
        double HorizontalOffset { get; }
    }
}
