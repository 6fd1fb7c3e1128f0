// Stand-in for the control suite's federated data source entry (absent framework).
namespace DevExpress.DataAccess.DataFederation {
    public class Source {
        public object DataSource { get; set; }
    }
}
