// Stand-in for the code view's line extent info (absent framework).
namespace DevExpress.Garsator.CodeView.ViewModel {
    public class LinesInfo {
        public double Width { get; }
        public double Height { get; }
    }
}
