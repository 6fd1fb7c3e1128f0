// Stand-in for the code view's formatted span (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface IFormattedSpan {
        string Text { get; }
        int Length { get; }
        double Width { get; }
        double Height { get; }
        bool IsSolid { get; }
        ITextRunProperties TextRunProperties { get; set; }
        IFormattedSpan GetLeftPart(int offset);
        IFormattedSpan GetRightPart(int offset);
        IFormattedSpan Clone(string text);
    }
}
