/*
 * Implements a draggable column header for the extended column chooser that draws a drop marker
 * and keeps a lazily created copy of itself in step with its column. Setting DropPosition hides
 * any previous marker, shows a new adorner when a position is set, and sets IsDragOver true only
 * for the After position. The copy is created on first access to Clone and is resynced when the
 * column or the presenter type changes, but not while a drag is under way. Starting a drag marks
 * the column as dragged on both the header and its copy before the chooser view builds the drag
 * element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Grid.Native;
using DropMarkerData = DevExpress.Garsator.Core.DropMarkerData;

namespace DevExpress.Garsator.Grid {
	public class ExtendedColumnChooserGridColumnHeader : GridColumnHeader, IExtendedColumnChooserColumnHeader {
		public static readonly DependencyProperty DropMarkerTemplateProperty;
		public static readonly DependencyProperty DropPositionProperty;
		public static readonly DependencyProperty IsDragOverProperty;
		public static readonly DependencyProperty ColumnChooserHeaderPresenterTypeProperty;
		/// <summary>
		/// Holds at most one marker displayer for its header; each Update call hides and replaces
		/// the previous marker.
		/// </summary>
		internal class DropMarkerHelper {
			readonly UIElement source;
			DevExpress.Garsator.Core.DragDrop.Native.AdornedMarkerDisplayer displayer;
			public DropMarkerHelper(UIElement source) {
				this.source = source;
			}
			public void Update(DropPosition? dropPosition, DataTemplate dropMarkerTemplate) {
				if (displayer != null)
					displayer.Hide();
				// A null position only hides the old marker, so setting DropPosition to null
				// removes the marker.
				if (!dropPosition.HasValue) return;
				DropMarkerData data = new DropMarkerData();
				data.Position = dropPosition.Value;
				data.Orientation = Orientation.Horizontal;
				data.Padding = new Thickness(1.0);
				// The lambda captures the template passed to this call, so a later change to
				// DropMarkerTemplate shows only after the next DropPosition change.
				displayer = new DevExpress.Garsator.Core.DragDrop.Native.AdornedMarkerDisplayer(data, () => dropMarkerTemplate);
				displayer.Show(source);
			}
		}
		DropMarkerHelper dropMarker;
		ExtendedColumnChooserGridColumnHeader clone;
		static ExtendedColumnChooserGridColumnHeader() {
			Type ownerType = typeof(ExtendedColumnChooserGridColumnHeader);
			DropMarkerTemplateProperty = DependencyProperty.Register("DropMarkerTemplate", typeof(DataTemplate), ownerType, new PropertyMetadata(null));
			DropPositionProperty = DependencyProperty.Register("DropPosition", typeof(DropPosition?), ownerType, new PropertyMetadata(null, OnDropPositionChanged));
			// Registered as an attached property, so GetIsDragOver and SetIsDragOver work on any
			// dependency object; the default is false.
			IsDragOverProperty = DependencyProperty.RegisterAttached("IsDragOver", typeof(bool), ownerType, new PropertyMetadata(false));
			ColumnChooserHeaderPresenterTypeProperty = DependencyProperty.Register("ColumnChooserHeaderPresenterType", typeof(HeaderPresenterType), ownerType, new PropertyMetadata(HeaderPresenterType.ColumnChooser, OnColumnChooserHeaderPresenterTypeChanged));
		}
		static void OnColumnChooserHeaderPresenterTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((ExtendedColumnChooserGridColumnHeader)d).SafeUpdateClone();
		}
		public static bool GetIsDragOver(DependencyObject obj) {
			return (bool)obj.GetValue(IsDragOverProperty);
		}
		public static void SetIsDragOver(DependencyObject obj, bool value) {
			obj.SetValue(IsDragOverProperty, value);
		}
		static void OnDropPositionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((ExtendedColumnChooserGridColumnHeader)d).OnDropPositionChanged();
		}
		public DataTemplate DropMarkerTemplate {
			get { return (DataTemplate)GetValue(DropMarkerTemplateProperty); }
			set { SetValue(DropMarkerTemplateProperty, value); }
		}
		public DropPosition? DropPosition {
			get { return (DropPosition?)GetValue(DropPositionProperty); }
			set { SetValue(DropPositionProperty, value); }
		}
		public bool IsDragOver {
			get { return GetIsDragOver(this); }
			set { SetIsDragOver(this, value); }
		}
		public HeaderPresenterType ColumnChooserHeaderPresenterType {
			get { return (HeaderPresenterType)GetValue(ColumnChooserHeaderPresenterTypeProperty); }
			set { SetValue(ColumnChooserHeaderPresenterTypeProperty, value); }
		}
		DropMarkerHelper DropMarker {
			get {
				if (dropMarker == null)
					dropMarker = new DropMarkerHelper(this);
				return dropMarker;
			}
		}
		void OnDropPositionChanged() {
			DropMarker.Update(DropPosition, DropMarkerTemplate);
			// For example, Before shows a marker but leaves IsDragOver false; After shows a marker
			// and sets it true; null clears both.
			IsDragOver = DropPosition == DevExpress.Garsator.Core.DropPosition.After;
		}
		protected override DevExpress.Garsator.Core.Native.DragDropElementHelper CreateDragDropHelper() {
			return new ExtendedColumnChooserDragDropElementHelper(this, true);
		}
		protected override FrameworkElement GetDragDropTopVisual() {
			// The drag visual root is the top-level visual of the chooser view that owns this
			// header; the cast requires that view to be a FrameworkElement.
			return LayoutHelper.GetTopLevelVisual((FrameworkElement)GetExtendedColumnChooserView(this));
		}
		public IExtendedColumnChooserColumnHeader Clone {
			get {
				// The field is assigned before UpdateClone runs, because UpdateClone returns at
				// once while clone is still null.
				if (clone == null) {
					clone = new ExtendedColumnChooserGridColumnHeader();
					UpdateClone();
				}
				return clone;
			}
		}
		void SafeUpdateClone() {
			// Resyncing is skipped while a drag-drop helper exists and reports that it is
			// dragging.
			if(DragDropHelper == null || !DragDropHelper.IsDragging)
				UpdateClone();
		}
		public void UpdateClone() {
			if (clone == null) return;
			BaseColumn column = GetGridColumn(this);
			// Headers without a column, or whose column is a band, leave the copy as it is.
			if (column == null || column is BandBase) return;
			ExtendedColumnChooserHeaderElementCloneHelper.UpdateClone(this);
		}
		DataViewBase IExtendedColumnChooserColumnHeader.GridView {
			get { return GridView; }
		}
		protected override DevExpress.Garsator.Core.IDragElement CreateDragElement(Point offset) {
			DraggedColumn = BaseColumn;
			((BaseGridHeader)Clone).DraggedColumn = BaseColumn;
			return GetExtendedColumnChooserView(this).CreateDragElement(this, offset);
		}
		protected override void OnGridColumnChanged(BaseColumn oldValue) {
			base.OnGridColumnChanged(oldValue);
			SafeUpdateClone();
		}
	}
}
