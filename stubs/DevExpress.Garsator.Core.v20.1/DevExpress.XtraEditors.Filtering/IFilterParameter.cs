// Stand-in for the control suite's filter parameter contract (absent framework).
namespace DevExpress.XtraEditors.Filtering {
    public interface IFilterParameter {
        string Name { get; }
    }
}
