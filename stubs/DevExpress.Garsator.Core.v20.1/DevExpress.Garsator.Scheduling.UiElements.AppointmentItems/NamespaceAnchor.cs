// Stand-in for the control suite's namespace that part 005 imports but takes no type from; this internal class only makes the namespace exist (absent framework).
namespace DevExpress.Garsator.Scheduling.UiElements.AppointmentItems {
	internal static class NamespaceAnchor {
	}
}
