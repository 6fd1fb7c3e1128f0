// Stand-in for the scheduler's empty resource identifier (absent framework).
namespace DevExpress.XtraScheduler {
	public class EmptyResourceId {
		public static EmptyResourceId Id { get; }
	}
}
