// Stand-in for the control suite's operator property name converter (absent framework).
namespace DevExpress.Garsator.Editors.Filtering {
    public class OperatorPropertyNameConverter {
    }
}
