// Stand-in for the rich-text engine's SpellCheckerOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class SpellCheckerOptions : BaseOptions {
        public bool AutoDetectDocumentCulture { get; set; }
        public bool ClearErrorsAfterLimitExceeded { get; set; }
        public bool IgnoreNoProof { get; set; }
        public int LowerErrorLimit { get; set; }
        public int UpperErrorLimit { get; set; }
    }
}
