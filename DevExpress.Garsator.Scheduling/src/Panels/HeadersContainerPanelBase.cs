/*
 * Base for header strips in which the first visible header can take its own left and right border
 * flags. The borders of every child are recomputed during measure from the item's SourceIndex and
 * the panel's ScrollOffset.
 */
using System.Windows;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Mvvm.UI.Native;
namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class HeadersContainerPanelBase<TChild> : ItemsContainerPanel<TChild> where TChild : HeaderControl {
		public static readonly DependencyProperty FirstItemShowLeftBorderProperty;
		public static readonly DependencyProperty FirstItemShowRightBorderProperty;
		public bool? FirstItemShowLeftBorder {
			get { return (bool?)GetValue(FirstItemShowLeftBorderProperty); }
			set { SetValue(FirstItemShowLeftBorderProperty, value); }
		}
		public bool? FirstItemShowRightBorder {
			get { return (bool?)GetValue(FirstItemShowRightBorderProperty); }
			set { SetValue(FirstItemShowRightBorderProperty, value); }
		}
		static HeadersContainerPanelBase() {
			// Both properties default to null, which means no override. AffectsMeasure makes any
			// change start a measure pass, and the flags are applied during that pass.
			DependencyPropertyRegistrator<HeadersContainerPanelBase<TChild>>.New()
				.Register(x => x.FirstItemShowLeftBorder, out FirstItemShowLeftBorderProperty, null, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(x => x.FirstItemShowRightBorder, out FirstItemShowRightBorderProperty, null, FrameworkPropertyMetadataOptions.AffectsMeasure);
		}
		protected override void MeasureChild(FrameworkElement child, Size size) {
			// The borders are set before the base measure runs, so the child is sized with its
			// final border state. Children that are not TChild, or that have no item data, keep
			// the borders they already have.
			UpdateShowBorder(child as TChild);
			base.MeasureChild(child, size);
		}
		void UpdateShowBorder(TChild child) {
			if (child == null)
				return;
			var itemData = ItemData.GetItemData(child);
			if (itemData == null)
				return;
			// A header counts as first when SourceIndex <= ScrollOffset. With ScrollOffset 3,
			// index 3 takes FirstItemShowLeftBorder, while index 4 takes the attached
			// ShowLeftBorder value read from this panel.
			if (FirstItemShowLeftBorder != null && itemData.SourceIndex <= ScrollOffset)
				child.ShowLeftBorder = FirstItemShowLeftBorder.Value;
			else
				child.ShowLeftBorder = HeaderControl.GetShowLeftBorder(this);
			if (FirstItemShowRightBorder != null && itemData.SourceIndex <= ScrollOffset)
				child.ShowRightBorder = FirstItemShowRightBorder.Value;
			else
				child.ShowRightBorder = HeaderControl.GetShowRightBorder(this);
		}
	}
}
