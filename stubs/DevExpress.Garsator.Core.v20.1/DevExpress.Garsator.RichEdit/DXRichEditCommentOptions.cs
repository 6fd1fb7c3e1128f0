// Stand-in for the control suite's bindable comment options (absent framework).
using System.Windows;
using DevExpress.IxriVik;
namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditCommentOptions : DXRichEditOptionsBase<CommentOptions> {
        public bool ShowAllAuthors { get; set; }
        public string Author { get; set; }
        protected override Freezable CreateInstanceCore() {
            return default;
        }
    }
}
