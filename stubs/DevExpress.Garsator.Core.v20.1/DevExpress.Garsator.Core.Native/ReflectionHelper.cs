// Stand-in for the control suite's reflection helper (absent framework).
using System;
using System.Reflection;

namespace DevExpress.Garsator.Core.Native {
	public static class ReflectionHelper {
		/// <summary>
		/// Returns a null delegate here instead of a working field getter.
		/// </summary>
		public static Func<TOwner, TField> CreateFieldGetter<TOwner, TField>(Type type, string fieldName, BindingFlags flags) { return default; }
		public static TDelegate CreateInstanceMethodHandler<TDelegate>(object instance, string methodName, BindingFlags flags, Type instanceType) { return default; }
	}
}
