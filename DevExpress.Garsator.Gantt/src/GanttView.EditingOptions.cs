using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.Gantt {
	public partial class GanttView : TreeListView {
		#region Editing
		/// <summary>
		/// Gets or sets whether Gantt Tasks can be defined by dragging the mouse along the bottom portion of the task area.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowDrawNewTask")]
		[Category("Editing")]
		public bool? AllowDrawNewTask {
			// The nullable type gives this property three states, so a null value here means
			// something other than false; code that reads it must handle null and not cast it
			// straight to bool.
			get { return (bool?)GetValue(AllowDrawNewTaskProperty); }
			set { SetValue(AllowDrawNewTaskProperty, value); }
		}
		/// <summary>
		/// Gets or sets whether users can edit the Finish Dates of a Summary Task.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowSummaryTaskFinishDateMove")]
		[Category("Editing")]
		public bool AllowSummaryTaskFinishDateMove {
			// The three Summary Task switches are separate, so the finish date, the progress and
			// the resource list of a summary task can each be locked or opened on its own.
			get { return (bool)GetValue(AllowSummaryTaskFinishDateMoveProperty); }
			set { SetValue(AllowSummaryTaskFinishDateMoveProperty, value); }
		}
		/// <summary>
		/// Gets or sets whether users can change the Progress value of a Summary Task.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowSummaryTaskProgressMove")]
		[Category("Editing")]
		public bool AllowSummaryTaskProgressMove {
			get { return (bool)GetValue(AllowSummaryTaskProgressMoveProperty); }
			set { SetValue(AllowSummaryTaskProgressMoveProperty, value); }
		}
		/// <summary>
		/// Gets or sets whether users can edit the list of resources assigned to a Summary Task.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowSummaryTaskResourceLinksEdit")]
		[Category("Editing")]
		public bool AllowSummaryTaskResourceLinksEdit {
			get { return (bool)GetValue(AllowSummaryTaskResourceLinksEditProperty); }
			set { SetValue(AllowSummaryTaskResourceLinksEditProperty, value); }
		}
		/// <summary>
		/// Gets or sets whether to restrict movement and duration of tasks within the allowed rectangle lying between two working days in the task area.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,SnapTaskDateTimeOnEditing")]
		[Category("Editing")]
		public bool SnapTaskDateTimeOnEditing {
			get { return (bool)GetValue(SnapTaskDateTimeOnEditingProperty); }
			set { SetValue(SnapTaskDateTimeOnEditingProperty, value); }
		}
		/// <summary>
		/// Gets or sets whether the gantt control is allowed to validate predecessor links during editing.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowValidatePredecessorLinks")]
		[Category("Options Behavior")]
		public bool AllowValidatePredecessorLinks {
			// This property sits in a different category from the other editing switches, so it
			// shows in a different group in a property grid that uses these attributes.
			get { return (bool)GetValue(AllowValidatePredecessorLinksProperty); }
			set { SetValue(AllowValidatePredecessorLinksProperty, value); }
		}
		/// <summary>
		/// Gets or sets whether the scheduling of gantt tasks against non-working days is allowed during editing.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,AllowSchedulingOnEditing")]
		[Category("Editing")]
		public bool AllowSchedulingOnEditing {
			get { return (bool)GetValue(AllowSchedulingOnEditingProperty); }
			set { SetValue(AllowSchedulingOnEditingProperty, value); }
		}
		/// <summary>
		/// Gets or sets whether the Gantt control immediately applies changes (without explicitly invoking the CommitEditing method) after a value is entered for any cell.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,CommitEditingOnCellValueChanged")]
		[Category("Editing")]
		public bool CommitEditingOnCellValueChanged {
			get { return (bool)GetValue(CommitEditingOnCellValueChangedProperty); }
			set { SetValue(CommitEditingOnCellValueChangedProperty, value); }
		}
		/// <summary>
		/// Gets or sets the content template used for the Task Move ToolTip window in the task area.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TaskMoveToolTipContentTemplate")]
		[Category("Editing")]
		public DataTemplate TaskMoveToolTipContentTemplate {
			// The five tooltip templates are separate properties, one for each drag operation, so
			// changing one leaves the tooltips of the other operations as they were.
			get { return (DataTemplate)GetValue(TaskMoveToolTipContentTemplateProperty); }
			set { SetValue(TaskMoveToolTipContentTemplateProperty, value); }
		}
		/// <summary>
		/// Gets or sets the content template used for Task ToolTips, which appear when specifying the location of milestones in the Gantt task area.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,MilestoneMoveToolTipContentTemplate")]
		[Category("Editing")]
		public DataTemplate MilestoneMoveToolTipContentTemplate {
			get { return (DataTemplate)GetValue(MilestoneMoveToolTipContentTemplateProperty); }
			set { SetValue(MilestoneMoveToolTipContentTemplateProperty, value); }
		}
		/// <summary>
		/// Gets or sets the content template used for the Finish Date Move ToolTip window in the task area.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TaskFinishDateMoveToolTipContentTemplate")]
		[Category("Editing")]
		public DataTemplate TaskFinishDateMoveToolTipContentTemplate {
			get { return (DataTemplate)GetValue(TaskFinishDateMoveToolTipContentTemplateProperty); }
			set { SetValue(TaskFinishDateMoveToolTipContentTemplateProperty, value); }
		}
		/// <summary>
		/// Gets or sets the content template used for the Task Progress Move ToolTip window in the task area.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,TaskProgressMoveToolTipContentTemplate")]
		[Category("Editing")]
		public DataTemplate TaskProgressMoveToolTipContentTemplate {
			get { return (DataTemplate)GetValue(TaskProgressMoveToolTipContentTemplateProperty); }
			set { SetValue(TaskProgressMoveToolTipContentTemplateProperty, value); }
		}
		/// <summary>
		/// Gets or sets the content template used for the Draw New Task ToolTip window in the task area.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,DrawNewTaskToolTipContentTemplate")]
		[Category("Editing")]
		public DataTemplate DrawNewTaskToolTipContentTemplate {
			get { return (DataTemplate)GetValue(DrawNewTaskToolTipContentTemplateProperty); }
			set { SetValue(DrawNewTaskToolTipContentTemplateProperty, value); }
		}
		/// <summary>
		/// Gets or sets the content template used for the Connector ToolTip window in the task area.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Gantt.GanttView,EditConnectorToolTipContentTemplate")]
		[Category("Editing")]
		public DataTemplate EditConnectorToolTipContentTemplate {
			get { return (DataTemplate)GetValue(EditConnectorToolTipContentTemplateProperty); }
			set { SetValue(EditConnectorToolTipContentTemplateProperty, value); }
		}
		/// <summary>
		/// Gets the time interval that represents the duration of the project workday.
		/// </summary>
		public TimeSpan ActualWorkdayDuration {
			get { return (TimeSpan)GetValue(ActualWorkdayDurationProperty); }
			// The setter is internal and writes through the read-only key, so outside code can
			// only read this value; calling SetValue with ActualWorkdayDurationProperty instead
			// would throw, because a read-only dependency property accepts writes only through its
			// key.
			internal set { SetValue(ActualWorkdayDurationPropertyKey, value); }
		}
		#region Dependency Properties
		/// <summary>
		/// Gets the value of the HitTestVisibility attached property for the specified element.
		/// </summary>
		/// <param name="d">The element whose value is read.</param>
		/// <returns>The hit test visibility of the element.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static Native.GanttViewHitTestVisibility GetHitTestVisibility(DependencyObject d) {
			// The cast assumes the property holds a GanttViewHitTestVisibility. A null element
			// throws before the cast.
			return (Native.GanttViewHitTestVisibility)d.GetValue(HitTestVisibilityProperty);
		}
		/// <summary>
		/// Only code in this assembly can set the value, while GetHitTestVisibility is public; so
		/// outside code can read which parts of the view accept hit tests but cannot change them.
		/// </summary>
		internal static void SetHitTestVisibility(DependencyObject d, Native.GanttViewHitTestVisibility value) {
			d.SetValue(HitTestVisibilityProperty, value);
		}
		#endregion
		#endregion Editing
		/// <summary>
		/// Holds a snapshot of one node's scheduling values, so that an edit can be undone by
		/// writing these fields back. The fields are readonly, so a snapshot never changes after it
		/// is built; to capture new values, build a new instance.
		/// </summary>
		private sealed class NodeRollbackData {
			public readonly DateTime? StartDate;
			public readonly DateTime? FinishDate;
			public readonly TimeSpan Duration;
			public readonly DateTime? BaselineStartDate;
			public readonly DateTime? BaselineFinishDate;
			public readonly TimeSpan BaselineDuration;
			public readonly double Progress;
			/// <summary>
			/// Both date ranges keep a start, a finish and a duration, so an undo can put back all
			/// three exactly rather than working one out from the other two. The dates are
			/// nullable, so a node with no start or finish can be captured too. The durations and
			/// the progress are not nullable and are always restored as stored.
			/// </summary>
			public NodeRollbackData(DateTime? startDate, DateTime? finishDate, TimeSpan duration, DateTime? baselineStartDate, DateTime? baselineFinishDate, TimeSpan baselineDuration, double progress) {
				StartDate = startDate;
				FinishDate = finishDate;
				Duration = duration;
				BaselineStartDate = baselineStartDate;
				BaselineFinishDate = baselineFinishDate;
				BaselineDuration = baselineDuration;
				Progress = progress;
			}
		}
	}
}
