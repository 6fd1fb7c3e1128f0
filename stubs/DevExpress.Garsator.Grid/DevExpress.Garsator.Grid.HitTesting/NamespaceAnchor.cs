// Stand-in for the control suite's namespace that part 002 imports but takes no type from; this internal class only makes the namespace exist (absent framework).
namespace DevExpress.Garsator.Grid.HitTesting {
	internal static class NamespaceAnchor {
	}
}
