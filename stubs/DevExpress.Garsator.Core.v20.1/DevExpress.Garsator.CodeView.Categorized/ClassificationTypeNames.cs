// Stand-in for the code view's classification names (absent framework).
namespace DevExpress.Garsator.CodeView.Categorized {
    /// <summary>
    /// Every name is null in this stub; the library gives each a fixed string.
    /// </summary>
    public static class ClassificationTypeNames {
        public static string Text { get; }
        public static string Punctuation { get; }
        public static string WhiteSpace { get; }
        public static string Identifier { get; }
        public static string Operator { get; }
        public static string Comment { get; }
        public static string Keyword { get; }
        public static string StringLiteral { get; }
        public static string Number { get; }
        public static string ClassName { get; }
        public static string StructName { get; }
        public static string EnumName { get; }
        public static string InterfaceName { get; }
        public static string TypeParameterName { get; }
        public static string PreprocessorKeyword { get; }
    }
}
