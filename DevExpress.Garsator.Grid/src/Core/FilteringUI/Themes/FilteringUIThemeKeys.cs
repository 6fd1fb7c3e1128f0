/*
 * Resource keys for multi-filter element templates and for date-period element heights, standard
 * and touch.
 */
namespace DevExpress.Garsator.Core.FilteringUI.Themes {
	public enum FilteringUIThemeKeys {
		MultiFilterElementTemplate,
		MultiFilterElementOperatorTemplateSelector,
		DatePeriodsFilterElementHeight,
		DatePeriodsFilterElementHeightTouch
	}
}
