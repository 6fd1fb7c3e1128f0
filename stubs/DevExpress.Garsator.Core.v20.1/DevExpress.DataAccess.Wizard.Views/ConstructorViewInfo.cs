// Stand-in for the control suite's constructor view info (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public class ConstructorViewInfo {
        public bool Highlighted { get; set; }
    }
}
