/*
 * Provides fixed string names for grid context-menu items through static read-only properties,
 * grouped into summary items, fixed-row position items and compact-mode column selector items.
 * Each getter returns the same literal on every call, so callers can find or compare menu items by
 * these names.
 */
namespace DevExpress.Garsator.Grid {
	public class DefaultSummaryMenuItemNames {
		public static string Sum { get { return "ItemSum"; } }
		public static string Min { get { return "ItemMin"; } }
		public static string Max { get { return "ItemMax"; } }
		public static string Count { get { return "ItemCount"; } }
		public static string Average { get { return "ItemAverage"; } }
		public static string Customize { get { return "ItemCustomize"; } }
	}
	public class DefaultFixRowMenuItemNames {
		public static string FixedTop { get { return "FixedRowPositionTop"; } }
		public static string FixedNone { get { return "FixedRowPositionNone"; } }
		public static string FixedBottom { get { return "FixedRowPositionBottom"; } }
	}
	public class CompactModeColumnSelectorMenuItemNames {
		public static string ShowInGroups { get { return "ShowInGroups"; } }
		public static string ArrangeBy { get { return "ArrangeBy"; } }
		public static string ReverseSort { get { return "ReverseSort"; } }
	}
}
