// Stand-in for the code parser's token (absent framework).
namespace DevExpress.CodeParser {
    public class Token {
        public int StartPosition { get; }
        public int EndPosition { get; }
    }
}
