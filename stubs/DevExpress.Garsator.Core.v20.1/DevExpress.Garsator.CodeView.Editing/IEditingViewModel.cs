// Stand-in for the code view's editing view model (absent framework).
using DevExpress.Garsator.CodeView.ViewModel;
namespace DevExpress.Garsator.CodeView.Editing {
    public interface IEditingViewModel : IDocumentViewModel {
        void UpdateFormat();
    }
}
