// Stand-in for the control suite's layout serialization attribute (absent framework).
using System;
namespace DevExpress.Utils.Serializing {
	public class XtraSerializablePropertyAttribute : Attribute {
		public XtraSerializablePropertyAttribute(bool collection, bool useCreateItem, bool useFindItem) { }
	}
}
