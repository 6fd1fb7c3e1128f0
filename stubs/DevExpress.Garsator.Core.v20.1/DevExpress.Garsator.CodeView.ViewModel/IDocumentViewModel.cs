// Stand-in for the code view's document view model (absent framework).
using System.Collections.Generic;
using System.ComponentModel;
namespace DevExpress.Garsator.CodeView.ViewModel {
    public interface IDocumentViewModel : INotifyPropertyChanged {
        CommandBindingProvider CommandBindingProvider { get; }
        IDocumentOptionsProvider OptionsProvider { get; set; }
        IDocument Document { get; }
        double ViewPortWidth { get; set; }
        double ViewPortHeight { get; set; }
        object Content { get; set; }
        IEnumerable<IDocumentFormatter> Formatters { get; set; }
        LinesInfo LinesInfo { get; }
        void RegisterFormatter(IDocumentFormatter formatter);
        void UnregisterFormatter(IDocumentFormatter formatter);
        void InvalidateFormat();
        void FormatContent(object content);
    }
}
