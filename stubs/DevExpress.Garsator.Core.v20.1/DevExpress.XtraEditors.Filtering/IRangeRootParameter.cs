// Stand-in for the control suite's range root parameter contract (absent framework).
namespace DevExpress.XtraEditors.Filtering {
    public interface IRangeRootParameter {
        bool IsRange { get; }
    }
}
