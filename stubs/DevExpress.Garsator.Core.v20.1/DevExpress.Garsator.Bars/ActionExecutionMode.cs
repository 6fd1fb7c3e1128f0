// Stand-in for the control suite's controller action execution modes (absent framework).
namespace DevExpress.Garsator.Bars {
	public enum ActionExecutionMode {
		OnAssociatedObjectChanged,
		OnEvent,
		Propagated,
		CancelBubble
	}
}
