// Stand-in for the control suite's parameters view info (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public class ParametersViewInfo {
        public bool Data { get; set; }
    }
}
