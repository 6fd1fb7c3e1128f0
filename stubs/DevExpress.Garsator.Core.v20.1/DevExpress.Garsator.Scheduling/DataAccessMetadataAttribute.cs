// Stand-in for the scheduler's data access metadata attribute, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class DataAccessMetadataAttribute : System.Attribute {
		public DataAccessMetadataAttribute(string metadata) { }
	}
}
