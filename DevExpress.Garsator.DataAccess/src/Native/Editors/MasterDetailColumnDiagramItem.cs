/*
 * A diagram item that shows one query column; it cannot be copied, rotated, deleted or resized,
 * but it accepts drops. Its controller offers two connection points. Dropping a dragged column
 * onto it asks the parent query container's diagram view to add a condition that links the dragged
 * column to this one.
 */
using System.Windows.Controls;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class MasterDetailColumnDiagramItem : DiagramContentItem {
		static MasterDetailColumnDiagramItem() {
			DependencyPropertyRegistrator<MasterDetailColumnDiagramItem>.New()
				.OverrideMetadata(CanCopyProperty, false)
				.OverrideMetadata(CanRotateProperty, false)
				.OverrideMetadata(CanDeleteProperty, false)
				.OverrideMetadata(CanResizeProperty, false)
				.OverrideMetadata(AllowDropProperty, true);
		}
		protected override DiagramContentItemController CreateContentItemController() {
			return new MasterDetailColumnController(this);
		}
		#region MasterDetailColumnController
		class MasterDetailColumnController : DiagramContentItemController {
			public new MasterDetailColumnDiagramItem Item { get { return (MasterDetailColumnDiagramItem)base.Item; } }
			public MasterDetailColumnController(DiagramContentItem item)
				: base(item) {
			}
			/// <summary>
			/// Both points sit at half the item height: one on the left edge, one just past the end
			/// of the text. The right point's x is the text block's offset in the item plus 2 plus
			/// its width, so an offset of 10 and a width of 50 give 62. The content must be a
			/// TextBlock or the cast throws.
			/// </summary>
			protected override System.Collections.Generic.IEnumerable<Point> GetConnectionPointsCore() {
				var diagramItem = Item;
				var textBlock = (TextBlock)diagramItem.Content;
				var textBlockX = textBlock.TranslatePoint(new Point(), diagramItem).X + 2;
				yield return new Point(0, diagramItem.ActualHeight / 2);
				yield return new Point(textBlock.ActualWidth + textBlockX, diagramItem.ActualHeight / 2);
			}
		}
		#endregion
		public MasterDetailColumn Column { get { return DataContext as MasterDetailColumn; } }
		public MasterDetailQueryDiagramContainer Query { get { return ParentItem as MasterDetailQueryDiagramContainer; } }
		public string ColumnName { get { return Column.With(x => x.Name); } }
		public string QueryName { get { return Query.With(x => x.Name); } }
		protected override void OnPreviewDrop(System.Windows.DragEventArgs e) {
			base.OnPreviewDrop(e);
			// Without a parent container, a diagram or a view there is nowhere to send the
			// command, so the drop is ignored.
			if(Query == null || Query.Diagram == null || Query.Diagram.View == null) return;
			var srcColumn = (MasterDetailColumn)e.Data.GetData(typeof(MasterDetailColumn));
			if(srcColumn == null) return;
			Query.Diagram.View.AddConditionCommand.Execute(new ConditionInfo(
				srcColumn.Query.Name, srcColumn.Name, Column.Query.Name, Column.Name));
		}
	}
}
