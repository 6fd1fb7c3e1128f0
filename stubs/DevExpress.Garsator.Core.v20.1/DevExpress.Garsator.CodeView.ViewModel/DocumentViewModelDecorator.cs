// Stand-in for the code view's view model decorator base (absent framework).
using System.Collections.Generic;
using DevExpress.Mvvm;
namespace DevExpress.Garsator.CodeView.ViewModel {
    public class DocumentViewModelDecorator : BindableBase, IDocumentViewModel, IDocumentViewModelDecorator {
        /// <summary>
        /// The wrapped model is dropped, so DecoratedModel is null in this stub and no call reaches
        /// it, unlike the library.
        /// </summary>
        public DocumentViewModelDecorator(IDocumentViewModel modelForDecorate) { }
        public IDocumentViewModel DecoratedModel { get; }
        public IDocumentViewModel Decorator { get; }
        public CommandBindingProvider CommandBindingProvider { get; }
        public IDocumentOptionsProvider OptionsProvider { get; set; }
        public IDocument Document { get; }
        public double ViewPortWidth { get; set; }
        public double ViewPortHeight { get; set; }
        public object Content { get; set; }
        public IEnumerable<IDocumentFormatter> Formatters { get; set; }
        public LinesInfo LinesInfo { get; }
        public void RegisterFormatter(IDocumentFormatter formatter) { }
        public void UnregisterFormatter(IDocumentFormatter formatter) { }
        public void InvalidateFormat() { }
        public void FormatContent(object content) { }
    }
}
