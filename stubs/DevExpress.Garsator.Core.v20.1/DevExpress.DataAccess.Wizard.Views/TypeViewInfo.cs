// Stand-in for the control suite's type view info (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public class TypeViewInfo {
        public bool Highlighted { get; set; }
    }
}
