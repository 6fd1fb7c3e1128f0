/*
 * Holds a category name string constant for card options.
 */
namespace DevExpress.Garsator.Core {
	public static class GridCategories {
		public const string OptionsCards = "Options Card";
	}
}
