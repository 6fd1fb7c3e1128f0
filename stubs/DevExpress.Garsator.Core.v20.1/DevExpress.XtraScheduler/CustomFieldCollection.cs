// Stand-in for the scheduler's custom field collection (absent framework).
namespace DevExpress.XtraScheduler {
    public class CustomFieldCollection {
        public object this[string name] { get { return default; } set { } }
    }
}
