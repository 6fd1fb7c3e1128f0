// Stand-in for the control suite's DB set filter view model (absent framework).
namespace DevExpress.DataAccess.UI.EntityFramework {
    public class DBSetFilterViewModel {
        public DevExpress.DataAccess.EntityFramework.DBSetFilter Filter { get; set; }
        public void OnRenameParameter(object arg0, object arg1) { }
        public string DBSetName { get; set; }
    }
}
