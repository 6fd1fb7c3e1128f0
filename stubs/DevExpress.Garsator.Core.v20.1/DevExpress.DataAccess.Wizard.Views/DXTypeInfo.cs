// Stand-in for the control suite's DX type info (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public class DXTypeInfo {
        public System.Type ResolveType() { return default; }
    }
}
