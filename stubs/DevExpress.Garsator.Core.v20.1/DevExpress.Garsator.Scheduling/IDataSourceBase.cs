// Stand-in for the scheduler's i data source base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public interface IDataSourceBase {
	}
}
