// Stand-in for the code view's default document options (absent framework).
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.Documents {
    public static class DefaultDocumentOptions {
        /// <summary>
        /// Every default is null, zero or false in this stub, unlike the library.
        /// </summary>
        public static string DefaultFontName { get; }
        public static double DefaultFontSize { get; }
        public static string DefaultLineBreak { get; }
        public static int DefaultTabSize { get; }
        public static bool DefaultUntabify { get; }
        public static bool DefaultMarkWhitespaces { get; }
        public static TabMode DefaultTabMode { get; }
        public static Thickness DefaultPadding { get; }
        public static TextFormattingMode DefaultTextFormattingMode { get; }
    }
}
