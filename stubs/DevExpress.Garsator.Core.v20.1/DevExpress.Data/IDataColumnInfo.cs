// Stand-in for the control suite's data column info (absent framework).
namespace DevExpress.Data {
    public interface IDataColumnInfo {
    }
}
