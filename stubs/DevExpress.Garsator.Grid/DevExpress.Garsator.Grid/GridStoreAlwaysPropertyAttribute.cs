// Stand-in for the control suite's grid layout serialization attribute (absent framework).
using System;
namespace DevExpress.Garsator.Grid {
	public class GridStoreAlwaysPropertyAttribute : Attribute {
	}
}
