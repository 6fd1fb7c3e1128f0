// Stand-in for the scheduler's binding controller, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class BindingController<T> {
	}
}
