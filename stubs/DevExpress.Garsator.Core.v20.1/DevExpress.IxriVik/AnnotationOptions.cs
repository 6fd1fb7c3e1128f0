// Stand-in for the rich-text engine's AnnotationOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class AnnotationOptions : BaseOptions {
        public string Author { get; set; }
        public CommentOptions Comments { get; set; }
        public bool ShowAllAuthors { get; set; }
        public TrackChangesOptions TrackChanges { get; set; }
        public System.Collections.Generic.IList<string> VisibleAuthors { get; set; }
    }
}
