// Stand-in for the control suite's parameters view info (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public class ParametersViewInfo {
        public System.Collections.Generic.IEnumerable<System.Reflection.ParameterInfo> Data { get; set; }
    }
}
