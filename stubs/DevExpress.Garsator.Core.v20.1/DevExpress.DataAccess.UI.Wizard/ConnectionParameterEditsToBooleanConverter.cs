// Stand-in for the control suite's connection parameter edits to boolean converter (absent framework).
namespace DevExpress.DataAccess.UI.Wizard {
    public class ConnectionParameterEditsToBooleanConverter {
        public object Editor { get; set; }
    }
}
