// Stand-in for the scheduler's interval-and-resource contract, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public interface IIntervalResource {
		ResourceItem Resource { get; }
	}
}
