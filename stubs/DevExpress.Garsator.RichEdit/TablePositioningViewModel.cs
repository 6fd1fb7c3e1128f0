// Stand-in for the rest of the table positioning view model (its other partial piece is in no file).
namespace DevExpress.IxriVik.ViewModel {
    public partial class TablePositioningViewModel {
        void Initialize() {
        }
    }
}
