// Stand-in for the control suite's assembly view info (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public class AssemblyViewInfo {
        public object Highlighted { get; set; }
    }
}
