// Stand-in for the control suite's filter control editor (absent framework).
namespace DevExpress.XtraEditors.Filtering {
    public class FilterControlEditor {
    }
}
