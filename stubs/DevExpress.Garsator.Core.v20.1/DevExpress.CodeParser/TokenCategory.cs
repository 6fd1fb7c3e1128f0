// Stand-in for the code parser's token category (absent framework).
namespace DevExpress.CodeParser {
    public enum TokenCategory {
        Keyword,
        PreprocessorKeyword,
        String,
        Comment
    }
}
