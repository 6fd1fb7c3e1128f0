// Stand-in for the control suite's query parameter contract (absent framework).
using DevExpress.Data;

namespace DevExpress.DataAccess.Wizard {
    public interface IQueryParameter : IParameter {
        string QueryName { get; }
    }
}
