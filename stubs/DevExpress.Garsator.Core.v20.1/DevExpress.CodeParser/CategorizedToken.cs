// Stand-in for the code parser's categorized token (absent framework).
namespace DevExpress.CodeParser {
    public class CategorizedToken : Token {
        public TokenCategory Category { get; }
    }
}
