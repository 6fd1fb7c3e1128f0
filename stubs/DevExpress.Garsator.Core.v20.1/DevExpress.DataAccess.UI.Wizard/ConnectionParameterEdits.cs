// Stand-in for the control suite's connection parameter edits enumeration (absent framework).
namespace DevExpress.DataAccess.UI.Wizard {
    public enum ConnectionParameterEdits {
    }
}
