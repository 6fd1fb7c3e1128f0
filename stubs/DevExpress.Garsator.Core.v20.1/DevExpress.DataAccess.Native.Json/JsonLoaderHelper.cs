// Stand-in for the control suite's JSON library loading helper (absent framework).
namespace DevExpress.DataAccess.Native.Json {
    public static class JsonLoaderHelper {
        public static bool TryLoadDependency(bool throwOnError) { return default; }
    }
}
