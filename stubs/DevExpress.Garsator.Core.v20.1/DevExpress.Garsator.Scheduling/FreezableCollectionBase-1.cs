// Stand-in for the scheduler's freezable collection base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class FreezableCollectionBase<T> {
	}
}
