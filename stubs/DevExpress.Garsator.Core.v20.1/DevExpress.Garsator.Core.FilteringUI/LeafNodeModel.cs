// Stand-in for the control suite's filter editor leaf node model (absent framework).
using System;
namespace DevExpress.Garsator.Core.FilteringUI {
	public class LeafNodeModel {
		public Type GetPropertySelectorColumnModelType(PropertySelectorColumnModel columnModel) { return default; }
	}
}
