// Stand-in for the code view's categorized highlighting behavior, attached to the part's DocumentView (absent framework).
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.CodeView.View;
namespace DevExpress.Garsator.CodeView.Categorized {
    public class CategorizedHighlightingBehavior : Behavior<DocumentView> {
    }
}
