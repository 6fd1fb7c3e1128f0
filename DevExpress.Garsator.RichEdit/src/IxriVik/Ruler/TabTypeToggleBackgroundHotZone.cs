/*
 * Defines ruler hot zones of two kinds: a horizontal one that covers an area but ignores drags,
 * clicks and new values, and vertical ones that resize a section from its top or bottom edge.
 * During a drag, SectionResizerHotZone.OnMove calls the subclass's OnMoveCore, which turns the
 * mouse Y into a model-unit distance and passes it to a height-change command's GetNewSection.
 * OnMove then replaces the vertical ruler's view info. Commit builds the same command from the
 * final position and executes it. Every position calculation measures from the first entry of the
 * ruler's active area collection and divides pixels by the zoom factor.
 */
using System.Drawing;
using DevExpress.IxriVik.Commands;
using DevExpress.IxriVik.Internal.PrintLayout;
namespace DevExpress.IxriVik.Ruler {
	#region TabTypeToggleBackgroundHotZone
	/// <summary>
	/// Returns a fixed weight of 5, against the 0 returned by the vertical hot zones below.
	/// </summary>
	public class TabTypeToggleBackgroundHotZone : HorizontalRulerHotZone {
		public TabTypeToggleBackgroundHotZone(IHorizontalRulerControl control, Rectangle bounds)
			: base(control) {
			// CalculateBounds is overridden to return its argument, so the zone covers exactly the
			// rectangle passed in.
			Bounds = CalculateBounds(bounds);
		}
		protected internal override int Weight { get { return 5; } }
		protected override Rectangle CalculateBounds(Rectangle bounds) { return bounds; }
		/// <summary>
		/// OnMove, Commit, OnMouseDoubleClick and SetNewValue all have empty bodies, so dragging or
		/// clicking this zone changes nothing.
		/// </summary>
		public override void OnMove(RulerPosition rulerPosition) {
		}
		public override void Commit(RulerPosition rulerPosition) {
		}
		public override void OnMouseDoubleClick() {
		}
		/// <summary>
		/// The zone keeps no state beyond its control and bounds, so those two values are all a
		/// clone needs.
		/// </summary>
		public override RulerHotZone CreateEmptyClone() { return new TabTypeToggleBackgroundHotZone(HorizontalRulerControl, Bounds); }
		protected internal override void SetNewValue(int newValue) {
		}
	}
	#endregion
	#region VerticalRulerHotZone
	/// <summary>
	/// Base for vertical ruler zones: it has weight 0, ignores SetNewValue and AddFakeHotZone, and
	/// maps the mouse Y to a page coordinate for visual feedback.
	/// </summary>
	public abstract class VerticalRulerHotZone : RulerHotZone {
		protected VerticalRulerHotZone(IVerticalRulerControl control) : base(control) {
		}
		/// <summary>
		/// The constructor hands the base an IVerticalRulerControl, and this property casts
		/// RulerControl back to that type.
		/// </summary>
		public IVerticalRulerControl VerticalRulerControl { get { return (IVerticalRulerControl)RulerControl; } }
		protected internal override int Weight { get { return 0; } }
		protected internal override void SetNewValue(int newValue) {
		}
		protected internal override void AddFakeHotZone() {
		}
		/// <summary>
		/// Returns 0 when there is no page. Otherwise, with active area top 50, mouse Y 110, zoom
		/// 1.5 and page client top 300, it returns 300 + 40 = 340.
		/// </summary>
		protected internal override int GetVisualFeedbackValue(RulerPosition rulerPosition, PageViewInfo pageViewInfo) {
			if (pageViewInfo == null)
				return 0;
			Point mousePosition = rulerPosition.MousePosition;
			int result = (int)((mousePosition.Y - this.RulerViewInfo.ActiveAreaCollection[0].Y) / RulerControl.ZoomFactor);
			return pageViewInfo.Page.ClientBounds.Y + result;
		}
		/// <summary>
		/// Each resizer turns the mouse position into a model-unit distance from its own edge of
		/// the active area.
		/// </summary>
		protected abstract int CalculateNewValue(RulerPosition rulerPosition);
	}
	#endregion
	#region SectionResizerHotZone
	/// <summary>
	/// Bounds are stored as given, without going through CalculateBounds.
	/// </summary>
	public abstract class SectionResizerHotZone : VerticalRulerHotZone {
		readonly int columnIndex;
		protected SectionResizerHotZone(IVerticalRulerControl control, Rectangle bounds, int columnIndex)
			: base(control) {
			this.columnIndex = columnIndex;
			Bounds = bounds;
		}
		public int ColumnIndex { get { return columnIndex; } }
		/// <summary>
		/// Read from the current ruler view info on every access, not captured at construction.
		/// </summary>
		public SectionProperties SectionProperties { get { return RulerViewInfo.SectionProperties; } }
		public override Portable.Input.IPortableCursor Cursor { get { return DevExpress.IxriVik.Utils.RichEditCursors.SizeNS; } }
		public override void OnMouseDoubleClick() {
		}
		public override void OnMove(RulerPosition rulerPosition) {
			// OnMoveCore runs first, and then the view info is rebuilt from SectionProperties,
			// keeping the piece-table flag, the table vertical positions and the table cell view
			// info of the current view info.
			OnMoveCore(rulerPosition);
			VerticalRulerControl.SetViewInfo(new VerticalRulerViewInfo(VerticalRulerControl, SectionProperties, this.RulerViewInfo.IsMainPieceTable, this.VerticalRulerControl.ViewInfo.TableVerticalPositions, this.VerticalRulerControl.ViewInfo.TableCellViewInfo));
		}
		protected internal abstract void OnMoveCore(RulerPosition rulerPosition);
	}
	#endregion
	#region SectionTopResizerHotZone
	public class SectionTopResizerHotZone : SectionResizerHotZone {
		public SectionTopResizerHotZone(IVerticalRulerControl control, Rectangle bounds, int columnIndex)
			: base(control, bounds, columnIndex) {
		}
		/// <summary>
		/// Builds the command only to call GetNewSection; unlike Commit, it never calls Execute.
		/// </summary>
		protected internal override void OnMoveCore(RulerPosition rulerPosition) {
			int newValue = CalculateNewValue(rulerPosition);
			ChangeSectionHeightByTopCommand command = new ChangeSectionHeightByTopCommand(RichEditControl, SectionProperties, 0, newValue);
			command.GetNewSection(SectionProperties);
		}
		public override void Commit(RulerPosition rulerPosition) {
			int newValue = CalculateNewValue(rulerPosition);
			ChangeSectionHeightByTopCommand command = new ChangeSectionHeightByTopCommand(RichEditControl, SectionProperties, 0, newValue);
			command.Execute();
		}
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			Point mousePosition = rulerPosition.MousePosition;
			// Distance from the active area's top to the mouse, positive when the mouse is below
			// it. For example, top 100, mouse 140, zoom 2 gives 20 layout units before conversion
			// to model units.
			int result = (int)((mousePosition.Y - RulerViewInfo.ActiveAreaCollection[0].Top) / ZoomFactor);
			// Converts the layout-unit distance to model units with the ruler's converter, so the
			// command receives model units.
			return RulerViewInfo.ToDocumentLayoutUnitConverter.ToModelUnits(result);
		}
		public override RulerHotZone CreateEmptyClone() { return new SectionTopResizerHotZone(VerticalRulerControl, Bounds, ColumnIndex); }
		protected internal override int GetVisualFeedbackValue(RulerPosition rulerPosition, PageViewInfo pageViewInfo) {
			// For the first column the feedback stays at the section's top margin, converted to
			// layout units, whatever the mouse position. Other columns follow the mouse through
			// the base calculation.
			if (ColumnIndex == 0)
				return this.RulerViewInfo.ToDocumentLayoutUnitConverter.ToLayoutUnits(SectionProperties.TopMargin);
			return base.GetVisualFeedbackValue(rulerPosition, pageViewInfo);
		}
		public override void OnMouseDoubleClick() {
			// Double-clicking either section edge opens the page setup form.
			ShowPageSetupFormCommand command = new ShowPageSetupFormCommand(RichEditControl);
			command.Execute();
		}
	}
	#endregion
	#region SectionBottomResizerHotZone
	public class SectionBottomResizerHotZone : SectionResizerHotZone {
		public SectionBottomResizerHotZone(IVerticalRulerControl control, Rectangle bounds, int columnIndex)
			: base(control, bounds, columnIndex) {
		}
		protected internal override void OnMoveCore(RulerPosition rulerPosition) {
			int newValue = CalculateNewValue(rulerPosition);
			ChangeSectionHeightByBottomCommand command = new ChangeSectionHeightByBottomCommand(RichEditControl, SectionProperties, 0, newValue);
			command.GetNewSection(SectionProperties);
		}
		public override void Commit(RulerPosition rulerPosition) {
			int newValue = CalculateNewValue(rulerPosition);
			ChangeSectionHeightByBottomCommand command = new ChangeSectionHeightByBottomCommand(RichEditControl, SectionProperties, 0, newValue);
			command.Execute();
		}
		protected override int CalculateNewValue(RulerPosition rulerPosition) {
			Point mousePosition = rulerPosition.MousePosition;
			// Measured upward from the active area's bottom, so it is positive while the mouse is
			// above that bottom. For example, bottom 800, mouse 760 and zoom 2 give 20 layout
			// units.
			int result = (int)((RulerViewInfo.ActiveAreaCollection[0].Bottom - mousePosition.Y) / ZoomFactor);
			return RulerViewInfo.ToDocumentLayoutUnitConverter.ToModelUnits(result);
		}
		public override RulerHotZone CreateEmptyClone() { return new SectionBottomResizerHotZone(VerticalRulerControl, Bounds, ColumnIndex); }
		public override void OnMouseDoubleClick() {
			ShowPageSetupFormCommand command = new ShowPageSetupFormCommand(RichEditControl);
			command.Execute();
		}
	}
	#endregion
}
