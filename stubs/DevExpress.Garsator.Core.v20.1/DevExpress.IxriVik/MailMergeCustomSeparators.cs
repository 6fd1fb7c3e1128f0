// Stand-in for the rich-text engine's mail-merge custom separators (absent framework).
namespace DevExpress.IxriVik {
    public class MailMergeCustomSeparators {
    }
}
