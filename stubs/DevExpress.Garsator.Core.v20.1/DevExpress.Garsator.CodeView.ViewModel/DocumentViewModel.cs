// Stand-in for the code view's default document view model (absent framework).
using System.Collections.Generic;
using System.ComponentModel;
namespace DevExpress.Garsator.CodeView.ViewModel {
    public class DocumentViewModel : IDocumentViewModel {
        public static readonly string nameofContent;
        public static readonly string nameofDocument;
        public static readonly string nameofDocumentOptionsProviderOptions;
        public event PropertyChangedEventHandler PropertyChanged;
        public CommandBindingProvider CommandBindingProvider { get; }
        public IDocumentOptionsProvider OptionsProvider { get; set; }
        public IDocument Document { get; }
        public double ViewPortWidth { get; set; }
        public double ViewPortHeight { get; set; }
        public object Content { get; set; }
        public IEnumerable<IDocumentFormatter> Formatters { get; set; }
        public LinesInfo LinesInfo { get; }
        /// <summary>
        /// Registering formatters, formatting and invalidating do nothing and Document stays null
        /// in this stub; the library formats Content into Document.
        /// </summary>
        public void RegisterFormatter(IDocumentFormatter formatter) { }
        public void UnregisterFormatter(IDocumentFormatter formatter) { }
        public void InvalidateFormat() { }
        public void FormatContent(object content) { }
    }
}
