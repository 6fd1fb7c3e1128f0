/*
 * Enumerates bar item template keys: three gallery groups, then four caption kinds.
 */
namespace DevExpress.Garsator.Spreadsheet.Themes {
	public enum BarItemTemplates {
		ChartLayoutGalleryGroup,
		ChartStylesGalleryGroup,
		StyleGalleryGroup,
		CellStyleGalleryItemCaption,
		StyleGalleryHintCaption,
		TableStyleGalleryItemCaption,
		PivotTableStyleGalleryItemCaption
	};
}
