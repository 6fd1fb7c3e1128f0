// Stand-in for the control suite's DB stored procedure (absent framework).
namespace DevExpress.Xpo.DB {
    public class DBStoredProcedure {
        public string Name { get; set; }
    }
}
