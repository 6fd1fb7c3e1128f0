/*
 * Registers the link control for CellStyleGalleryBarItemLink; that control uses its own type as
 * the default style key, so a style keyed on this type applies to it.
 */
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Ribbon;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class CellStyleGalleryBarItemLink : RibbonGalleryBarItemLink {
		static CellStyleGalleryBarItemLink() {
			BarItemLinkControlCreator.Default.RegisterObject(typeof(CellStyleGalleryBarItemLink), typeof(CellStyleGalleryBarItemLinkControl),
				x => new CellStyleGalleryBarItemLinkControl());
		}
	}
	public class CellStyleGalleryBarItemLinkControl : RibbonGalleryBarItemLinkControl {
		public CellStyleGalleryBarItemLinkControl() {
			DefaultStyleKey = typeof(CellStyleGalleryBarItemLinkControl);
		}
	}
}
