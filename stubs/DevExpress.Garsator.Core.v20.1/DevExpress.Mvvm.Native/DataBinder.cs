// Stand-in for the control suite's data binder factory (absent framework).
namespace DevExpress.Mvvm.Native {
	public static class DataBinder {
		public static IDataBinder<T> New<T>(T target, object source, bool a = false, bool b = false) { return default; }
		public static string[] SplitPath(string path) { return default; }
	}
}
