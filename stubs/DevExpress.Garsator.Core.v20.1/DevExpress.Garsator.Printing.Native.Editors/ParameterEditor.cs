// Stand-in for the control suite's parameter editor (absent framework).
namespace DevExpress.Garsator.Printing.Native.Editors {
    public class ParameterEditor {
    }
}
