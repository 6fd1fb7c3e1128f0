// Stand-in for the printing layer's typed service lookup (absent framework).
using System;
namespace DevExpress.XtraPrinting.Native {
    public static class ServiceProviderExtensions {
        public static T GetService<T>(this IServiceProvider provider) { return default; }
    }
}
