// Stand-in for the rich-text engine's RichEditMailMergeOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class RichEditMailMergeOptions : BaseOptions {
        public int ActiveRecord { get; set; }
        public MailMergeCustomSeparators CustomSeparators { get; set; }
        public string DataMember { get; set; }
        public object DataSource { get; set; }
        public string FieldNameFormatString { get; set; }
        public bool KeepLastParagraph { get; set; }
        public bool ViewMergedData { get; set; }
    }
}
