/*
 * Names each brush slot of the provider; every member has a Default property and a Resource
 * property with the same suffix elsewhere in the class.
 */
namespace DevExpress.Garsator.Scheduling.Common {
	public abstract partial class BrushProviderBase {
		/// <summary>
		/// Nested and protected internal, so it is visible only inside the assembly and to derived
		/// providers. Its 27 members put LabelBrush last, unlike the property declarations.
		/// </summary>
		protected internal enum BrushId {
			HeaderForeground,
			HeaderBackground,
			HeaderBorderBrush,
			HeaderTodayForeground,
			HeaderTodayBackground,
			HeaderTodayBorderBrush,
			NavigationButtonNormalForeground,
			NavigationButtonNormalBackground,
			NavigationButtonNormalBorderBrush,
			NavigationButtonHoverForeground,
			NavigationButtonHoverBackground,
			NavigationButtonHoverBorderBrush,
			NavigationButtonPressedForeground,
			NavigationButtonPressedBackground,
			NavigationButtonPressedBorderBrush,
			NavigationButtonDisabledBackground,
			NavigationButtonDisabledBorderBrush,
			LightCellBackground,
			LightCellLightBorderBrush,
			LightCellDarkBorderBrush,
			DarkCellBackground,
			DarkCellLightBorderBrush,
			DarkCellDarkBorderBrush,
			CellSelectionBrush,
			CellTodayHighlightBrush,
			CellForegroundBrush,
			LabelBrush
		}
	}
}
