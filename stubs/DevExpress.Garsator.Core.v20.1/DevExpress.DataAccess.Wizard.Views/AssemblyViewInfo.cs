// Stand-in for the control suite's assembly view info (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public class AssemblyViewInfo {
        public bool Highlighted { get; set; }
    }
}
