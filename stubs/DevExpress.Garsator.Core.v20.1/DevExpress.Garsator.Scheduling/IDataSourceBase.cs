// Stand-in for the scheduler's data source contract (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public interface IDataSourceBase {
	}
}
