// Stand-in for the control suite's dependency property registration helper (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Utils {
	public static class DependencyPropertyManager {
		/// <summary>
		/// Every overload returns null and registers no property.
		/// </summary>
		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata) { return default; }
		public static DependencyPropertyKey RegisterReadOnly(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata) { return default; }
        public static System.Windows.DependencyProperty Register(string name, System.Type propertyType, System.Type ownerType) { return default; }
    }
}
