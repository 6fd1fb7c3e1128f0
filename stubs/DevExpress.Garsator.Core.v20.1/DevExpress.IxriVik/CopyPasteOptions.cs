// Stand-in for the rich-text engine's CopyPasteOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class CopyPasteOptions : BaseOptions {
        public DevExpress.IxriVik.API.Native.InsertOptions InsertOptions { get; set; }
        public bool MaintainDocumentSectionSettings { get; set; }
        public PasteMode PasteUnstyledRtfMode { get; set; }
        public DevExpress.IxriVik.API.Native.InsertOptions TabInsertOptions { get; set; }
    }
}
