/*
 * Two connector routing strategies for the editor diagram, each a singleton created on first
 * access. The first adds one point per connector end that sits at or beyond the left or right edge
 * of its item. Each such point is pushed outward horizontally by ConsoleLength, so the line leaves
 * the item sideways. The second, derived from the right-angle strategy, gives each end one point
 * at its own Y. That point's X is the connector's horizontal midpoint, or at least 20 units out
 * from the end, depending on which edge of the parent the end lies on.
 */
#region Using directives

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Routing;
using DevExpress.Garsator.Diagram;
using Math = System.Math;
#endregion

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class EditorDiagramRoutingStrategy : DiagramRoutingStrategy {
		static EditorDiagramRoutingStrategy instance;
		/// <summary>
		/// Horizontal length, in diagram units, of the short segment added beside a connector end.
		/// </summary>
		const int ConsoleLength = 12;

		EditorDiagramRoutingStrategy() { }
		public static EditorDiagramRoutingStrategy Instance {
			get { return instance ?? (instance = new EditorDiagramRoutingStrategy()); }
		}

		protected override IEnumerable<Point> GetRoutePoints(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy proxy) {
			var points = proxy.ActualPoints();
			// An end at or left of the item's left edge gets a point to its left: a begin point
			// (100,50) on an item at X=100 yields (88,50).
			if (proxy.Begin.Item != null && points.BeginPoint.X <= proxy.Begin.Item.DiagramPosition().X)
				yield return points.BeginPoint.OffsetX(-ConsoleLength);
			// An end at or right of the right edge (X plus width) gets a point 12 units to its
			// right; a zero-width item satisfies both tests and yields two points.
			if (proxy.Begin.Item != null && points.BeginPoint.X >= proxy.Begin.Item.DiagramPosition().X + proxy.Begin.Item.Bounds().Width)
				yield return points.BeginPoint.OffsetX(ConsoleLength);
			if (proxy.End.Item != null && points.EndPoint.X <= proxy.End.Item.DiagramPosition().X)
				yield return points.EndPoint.OffsetX(-ConsoleLength);
			if (proxy.End.Item != null && points.EndPoint.X >= proxy.End.Item.DiagramPosition().X + proxy.End.Item.Bounds().Width)
				yield return points.EndPoint.OffsetX(ConsoleLength);
		}
	}

	public class EditorCurvedRoutingStrategy : RightAngleRoutingStrategy {
		static EditorCurvedRoutingStrategy instance;

		/// <summary>
		/// Returns midPointX when the slot's item has no parent. Otherwise, if basePointX lies past
		/// the parent's inner left edge plus 1 (the right edge minus 1 under RightToLeft), it
		/// returns max(basePointX+20, mid), else min(basePointX-20, mid). Example: parent X=0, left
		/// padding 5, base 3, mid 100 gives -17; base 200, mid 150 gives 220.
		/// </summary>
		static double ChooseX(Control control, ConnectorPointInfo slot, double basePointX, double midPointX) {
			var parent = slot.Item != null ? (DiagramItem)slot.Item.ParentItem() : null;
			if(parent == null)
				return midPointX;
			var isReverseDirection = control.FlowDirection == FlowDirection.RightToLeft;
			bool leftSlot = isReverseDirection ?
				basePointX > parent.Position.X + parent.RenderSize.Width - parent.Padding.Right - 1 :
				basePointX > parent.Position.X + parent.Padding.Left + 1;
			if(!leftSlot) {
				return Math.Min(basePointX - 20, midPointX);
			} else {
				return Math.Max(basePointX + 20, midPointX);
			}
		}
		/// <summary>
		/// Routes pass through shapes, and items keep a 20-unit margin.
		/// </summary>
		EditorCurvedRoutingStrategy() {
			AvoidShapes = false;
			ItemMargin = 20;
		}
		public static EditorCurvedRoutingStrategy Instance {
			get { return instance ?? (instance = new EditorCurvedRoutingStrategy()); }
		}
		protected override IEnumerable<Point> GetRoutePoints(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy proxy) {
			var beginPoint = proxy.ActualPoint(ConnectorPointType.Begin);
			var endPoint = proxy.ActualPoint(ConnectorPointType.End);
			// Both route points share this midpoint: begin X 0 and end X 300 give 150, unless
			// ChooseX pushes a point farther out.
			var midPointX = (beginPoint.X + endPoint.X) / 2;
			var control = (Control)diagram;
			var beginPointX = ChooseX(control, proxy.Begin, beginPoint.X, midPointX);
			var endPointX = ChooseX(control, proxy.End, endPoint.X, midPointX);
			return new List<Point> {
				new Point(beginPointX, beginPoint.Y),
				new Point(endPointX, endPoint.Y)
			};
		}
		protected override IEnumerable<Point> GetValidatedRoute(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy connectorProxy) {
			return null;
		}
		/// <summary>
		/// A dragged middle point replaces the point at pointIndex; the other points stay where
		/// they are.
		/// </summary>
		protected override IEnumerable<Point> OnMoveMiddlePoint(ConnectorProxy proxy, int pointIndex, Point point) {
			return proxy.Points.SetElementAt(pointIndex, point);
		}
	}

}
