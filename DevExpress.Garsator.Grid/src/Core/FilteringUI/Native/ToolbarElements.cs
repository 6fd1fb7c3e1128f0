/*
 * Public enums for filtering-panel elements: property or value content, standard or highlighted
 * text, and comparison and arithmetic operators.
 */
using System.Linq.Expressions;
using System.Windows.Markup;
using DevExpress.Utils.Commands;
using DevExpress.Garsator.Core.Extensions;
using DevExpress.Garsator.Core.Native;
namespace DevExpress.Garsator.Core.FilteringUI.Native {
	public enum FilteringPanelContentElementType {
		Property, Value
	}
	public enum FilteringPanelTextElementType {
		Standard, Highlighted
	}
	public enum FilteringPanelOperator {
		Equal, NotEqual,
		Greater, Less, LessOrEqual, GreaterOrEqual,
		Divide, Modulo, Multiply, Plus, Minus
	}
}
