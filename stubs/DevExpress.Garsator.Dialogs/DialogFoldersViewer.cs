// Stand-in for the missing half of the part's partial DialogFoldersViewer (absent from the part's sources): the OriginExpand its other half calls.
namespace DevExpress.Garsator.Dialogs.Native {
    public partial class DialogFoldersViewer {
        void OriginExpand() {
        }
    }
}
