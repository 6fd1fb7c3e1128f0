// Stand-in for the control suite's layout serialization attribute (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Utils.Serializing {
	/// <summary>
	/// Every constructor discards its arguments, so the attribute keeps no settings.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public class XtraSerializablePropertyAttribute : Attribute {
		public XtraSerializablePropertyAttribute(bool collection, bool useCreateItem, bool useFindItem) { }
        public XtraSerializablePropertyAttribute() { }
        public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility, bool useCreateItem, bool useFindItem, bool mergeCollection) { }
    }
}
