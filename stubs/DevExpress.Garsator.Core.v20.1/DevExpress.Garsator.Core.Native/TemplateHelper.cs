// Stand-in for the control suite's template loading helper (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core.Native {
	public static class TemplateHelper {
		public static T LoadFromTemplate<T>(DataTemplate template) { return default(T); }
	}
}
