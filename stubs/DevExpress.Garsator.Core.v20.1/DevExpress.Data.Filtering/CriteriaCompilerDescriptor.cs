// Stand-in for the control suite's criteria compiler descriptor (absent framework).
namespace DevExpress.Data.Filtering {
    public class CriteriaCompilerDescriptor {
        public static CriteriaCompilerDescriptor Get<T>() { return default; }
    }
}
