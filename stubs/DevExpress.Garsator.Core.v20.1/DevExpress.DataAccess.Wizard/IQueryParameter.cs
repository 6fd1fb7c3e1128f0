// Stand-in for the control suite's query parameter contract (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public interface IQueryParameter {
        string QueryName { get; }
    }
}
