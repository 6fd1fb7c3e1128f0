/*
 * Hit tester for the list view. It maps the scheduler point into the grid control's coordinates
 * and asks the grid's table view what lies there. It adds one Appointment hit only for a point in
 * a row cell whose row element exists and whose row object is an ISelectableInterval. If any step
 * finds nothing, it returns and leaves the collection unchanged.
 */
using System.Windows;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Input {
	class ListHitInfoBuilder : HitInfoBuilderBase {
		protected override void BuildCore(SchedulerControl scheduler, System.Windows.Point hitPoint, SchedulerHitInfoCollection hitInfoCollection) {
			if (scheduler.ActiveView == null || !(scheduler.ActiveView is ListView))
				return;
			ListViewVisualData visualData = (ListViewVisualData)scheduler.ActiveView.VisualData;
			GridControl gridControl = visualData.TryGetGridControl();
			if (gridControl == null)
				return;
			DevExpress.Garsator.Grid.TableView view = (DevExpress.Garsator.Grid.TableView)gridControl.View;
			if (view == null)
				return;
			// CalcHitInfo works in grid-control coordinates, so the point is translated first.
			Point gridControlHitPoint = scheduler.TranslatePoint(hitPoint, gridControl);
			TableViewHitInfo hitInfo = view.CalcHitInfo(gridControlHitPoint);
			if (hitInfo == null)
				return;
			if (!hitInfo.InRowCell)
				return;
			FrameworkElement rowElement = view.GetRowElementByRowHandle(hitInfo.RowHandle);
			if (rowElement == null)
				return;
			// The appointment comes from the hit row handle, so it matches the row under the point.
			ISelectableInterval appointment = gridControl.GetRow(hitInfo.RowHandle) as ISelectableInterval;
			if (appointment == null)
				return;
			// The stored point is the untranslated scheduler point, so it matches the hits from
			// other builders.
			hitInfoCollection.Add(new SchedulerHitInfo(hitPoint, SchedulerHitTestType.Appointment, rowElement, appointment));
		}
	}
}
