// Stand-in for the control suite's parameter info (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public class ParameterInfo {
        public ParameterInfo() { }
        public ParameterInfo(object arg0) { }
    }
}
