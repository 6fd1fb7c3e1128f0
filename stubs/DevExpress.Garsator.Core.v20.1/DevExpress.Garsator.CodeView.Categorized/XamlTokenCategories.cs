// Stand-in for the code view's XAML token category names (absent framework).
namespace DevExpress.Garsator.CodeView.Categorized {
    public static class XamlTokenCategories {
        public static string Delimiter { get; }
        public static string Comment { get; }
        public static string Attribute { get; }
        public static string Name { get; }
        public static string Text { get; }
        public static string AttributeValue { get; }
        public static string ProcessingInstruction { get; }
    }
}
