// Stand-in for the control suite's display name provider contract (absent framework).
namespace DevExpress.Data {
    public interface IDisplayNameProvider {
        object GetFieldDisplayName(object arg0);
        object GetFieldDisplayName(object arg0, object arg1);
    }
}
