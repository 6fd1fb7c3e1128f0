// Stand-in for the code parser's token collection (absent framework).
using System.Collections.ObjectModel;
namespace DevExpress.CodeParser {
    public class TokenCollection : Collection<Token> {
    }
}
