/*
 * Collects string constants for a scheduling component in one place: property names used in change
 * notifications and bindings, plus the texts of obsolete warnings and exception messages. Names of
 * view-model properties are worked out by ExpressionHelper.GetPropertyName from a lambda that
 * points at the property, so a renamed property breaks the build instead of leaving a stale
 * string. Names of item properties, and all of the messages, are plain const literals that must be
 * kept in step with the code by hand. Nothing here holds mutable state, and no call order is
 * needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using DevExpress.Garsator.Core.Native;
namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Each nested static class matches the type whose members or messages it names, so callers
	/// write SR.AppointmentItem.Subject or SR.AppointmentViewModel.IsSelected and the owner type is
	/// clear at the call site.
	/// </summary>
	internal static class SR {
		/// <summary>
		/// Fixed as CRLF and const, so every message built with it is joined at compile time and
		/// stays a const usable in attributes and switch labels.
		/// </summary>
		const string NewLine = "\r\n";
		/// <summary>
		/// Static readonly fields rather than consts, because a method call computes their values;
		/// they are filled once, when this nested class is initialized, and cannot be used as
		/// attribute arguments or case labels.
		/// </summary>
		public static class AppointmentViewModel {
			/// <summary>
			/// The cast of null only gives the lambda a typed receiver, so the expression can name
			/// the property; the result is the bare member name, "Appointment" here, with no type
			/// prefix.
			/// </summary>
			public static readonly string Appointment = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).Appointment);
			public static readonly string Resource = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).Resource);
			public static readonly string Label = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).Label);
			public static readonly string Status = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).Status);
			public static readonly string Resources = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).Resources);
			public static readonly string HasStartBorder = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).HasStartBorder);
			public static readonly string HasEndBorder = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).HasEndBorder);
			public static readonly string VisibleInterval = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).VisibleInterval);
			public static readonly string ShowReminderImage = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).ShowReminderImage);
			public static readonly string ShowRecurrenceImage = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).ShowRecurrenceImage);
			public static readonly string ShowChangedRecurrenceImage = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).ShowChangedRecurrenceImage);
			public static readonly string StatusSize = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).StatusSize);
			public static readonly string StatusOffset = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).StatusOffset);
			public static readonly string IsSelected = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).IsSelected);
			public static readonly string DragDropEffects = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).DragDropEffects);
			/// <summary>
			/// These two Obsolete texts are consts mixed in with the computed names; because they
			/// are const they can be passed to attributes, which the readonly fields beside them
			/// cannot.
			/// </summary>
			public const string Obsolete_Background = "Use Label.Color.";
			public const string Obsolete_StatusBrush = "Use Status.Brush.";
			public static readonly string EditorViewModel = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.AppointmentViewModel)null).EditorViewModel);
		}
		/// <summary>
		/// Same pattern as above, applied to cell view models; each name is checked against the
		/// property on CellViewModel when the code is built.
		/// </summary>
		public static class CellViewModel {
			public static readonly string IsSelected = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.CellViewModel)null).IsSelected);
			public static readonly string EditorViewModel = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.CellViewModel)null).EditorViewModel);
			public static readonly string Resource = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.CellViewModel)null).Resource);
		}
		/// <summary>
		/// MonthCellViewModel and TimelineCellViewModel carry the same four names in separate
		/// classes, because each lambda has to name a concrete type; the two sets stay separate so
		/// a rename on one type does not silently change the other.
		/// </summary>
		public static class MonthCellViewModel {
			public static readonly string ShowUpMoreButton = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.MonthCellViewModel)null).ShowUpMoreButton);
			public static readonly string ShowDownMoreButton = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.MonthCellViewModel)null).ShowDownMoreButton);
			public static readonly string GoUpCommand = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.MonthCellViewModel)null).GoUpCommand);
			public static readonly string GoDownCommand = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.MonthCellViewModel)null).GoDownCommand);
		}
		public static class TimelineCellViewModel {
			public static readonly string ShowUpMoreButton = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.TimelineCellViewModel)null).ShowUpMoreButton);
			public static readonly string ShowDownMoreButton = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.TimelineCellViewModel)null).ShowDownMoreButton);
			public static readonly string GoUpCommand = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.TimelineCellViewModel)null).GoUpCommand);
			public static readonly string GoDownCommand = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.TimelineCellViewModel)null).GoDownCommand);
		}
		public static class CellContainerViewModel {
			/// <summary>
			/// A closed generic type is needed for the cast; CellViewModel is used as the type
			/// argument, and the member name that comes out, such as "Appointments", is the same
			/// whatever the argument is.
			/// </summary>
			public static readonly string Appointments = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.CellContainerViewModel<DevExpress.Garsator.Scheduling.VisualData.CellViewModel>)null).Appointments);
			public static readonly string DragAppointments = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.CellContainerViewModel<DevExpress.Garsator.Scheduling.VisualData.CellViewModel>)null).DragAppointments);
			public static readonly string Cells = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.CellContainerViewModel<DevExpress.Garsator.Scheduling.VisualData.CellViewModel>)null).Cells);
			public static readonly string CellSelection = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.CellContainerViewModel<DevExpress.Garsator.Scheduling.VisualData.CellViewModel>)null).CellSelection);
			public static readonly string AppointmentsViewport = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.CellContainerViewModel<DevExpress.Garsator.Scheduling.VisualData.CellViewModel>)null).AppointmentsViewport);
		}
		/// <summary>
		/// Day cell containers get their own up/down button and command names, checked against
		/// DayCellContainerViewModel rather than the cell types.
		/// </summary>
		public static class DayCellContainerViewModel {
			public static readonly string ShowTimeIndicator = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.DayCellContainerViewModel)null).ShowTimeIndicator);
			public static readonly string ShowUpMoreButton = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.DayCellContainerViewModel)null).ShowUpMoreButton);
			public static readonly string ShowDownMoreButton = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.DayCellContainerViewModel)null).ShowDownMoreButton);
			public static readonly string GoUpCommand = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.DayCellContainerViewModel)null).GoUpCommand);
			public static readonly string GoDownCommand = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.DayCellContainerViewModel)null).GoDownCommand);
		}
		/// <summary>
		/// Only CellWidth is taken from the base type, so the name holds for any subclass that
		/// inherits that property.
		/// </summary>
		public static class TimelineCellContainerViewModelBase {
			public static readonly string CellWidth = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.TimelineCellContainerViewModelBase)null).CellWidth);
		}
		/// <summary>
		/// These names cover the header and container collections of a day group; each one follows
		/// its property on DayGroupViewModel when that property is renamed.
		/// </summary>
		public static class DayGroupViewModel {
			public static readonly string CellContainers = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.DayGroupViewModel)null).CellContainers);
			public static readonly string AllDayCellContainers = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.DayGroupViewModel)null).AllDayCellContainers);
			public static readonly string ResourceHeaders = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.DayGroupViewModel)null).ResourceHeaders);
			public static readonly string DateHeaders = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.DayGroupViewModel)null).DateHeaders);
		}
		/// <summary>
		/// The back and next command names are checked against IntervalResourceViewModel in the
		/// same way as the other computed names.
		/// </summary>
		public static class IntervalResourceViewModel {
			public static readonly string GoBackCommand = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.IntervalResourceViewModel)null).GoBackCommand);
			public static readonly string GoNextCommand = DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => ((DevExpress.Garsator.Scheduling.VisualData.IntervalResourceViewModel)null).GoNextCommand);
		}
		/// <summary>
		/// From here on, the property names are literal consts, not computed; renaming a property
		/// on the item types does not update these strings, so they must be changed by hand to keep
		/// matching.
		/// </summary>
		public static class AppointmentItem {
			public const string Type = "Type";
			public const string AllDay = "AllDay";
			public const string Subject = "Subject";
			public const string Location = "Location";
			public const string Description = "Description";
			public const string LabelId = "LabelId";
			public const string StatusId = "StatusId";
			public const string Reminder = "Reminder";
			public const string Reminders = "Reminders";
			public const string HasReminder = "HasReminder";
			/// <summary>
			/// Each Obsolete text embeds a short code sample of the replacement call; as consts
			/// they can serve as the message argument of an attribute.
			/// </summary>
			public const string Obsolete_HasExceptions = "Use the following API instead: scheduler.GetExceptions(AppointmentItem pattern).Count() > 0";
			public const string Obsolete_RecurrencePattern = "Use the following API instead: scheduler.GetPattern(AppointmentItem occurrenceOrException)";
			public const string Obsolete_CreateException = "Use the following API instead: scheduler.GetOccurrenceOrException(pattern, recurrenceIndex: 0).Type = AppointmentType.ChangedOccurrence;";
			public const string Obsolete_SetExceptionRecurrenceIndex = "Use the following API instead: appointmentItem.SetPatternReference(AppointmentItem pattern, int recurrenceIndex)";
			public const string Obsolete_SetExceptionRecurrencePattern = "Use the following API instead: appointmentItem.SetPatternReference(AppointmentItem pattern, int recurrenceIndex)";
			public const string Obsolete_GetExceptions = "Use the following API instead: scheduler.GetExceptions(AppointmentItem pattern)";
			public const string Obsolete_GetOccurrence = "Use the following API instead: scheduler.GetOccurrenceOrException(AppointmentItem pattern, int recurrenceIndex)";
			public const string Obsolete_FindException = "Use the following API instead: scheduler.GetOccurrenceOrException(AppointmentItem pattern, int recurrenceIndex)";
			public const string Obsolete_DeleteExceptions = "Use the following API instead: var exceptions = scheduler.GetExceptions(appointment).ToList().ForEach(x => scheduler.AppointmentItems.Remove(x))";
			/// <summary>
			/// Text for the error raised when a resource id list holds the empty-resource id.
			/// </summary>
			public const string Exception_ResourceIds = "The ResourceIds collection cannot contain the EmptyResourceId.Id value.";
		}
		/// <summary>
		/// Messages for refused changes of appointment type, one const for each pair of source and
		/// target type.
		/// </summary>
		public static class AppointmentItemCollection {
			/// <summary>
			/// Private shared texts: all three Normal-to-occurrence conversions reuse
			/// exception_Normal, and all three Pattern-to-occurrence conversions reuse
			/// exception_Pattern, so each wording is edited in one place.
			/// </summary>
			const string exception_Normal = "Normal appointments can only be converted to Pattern.";
			const string exception_Pattern = "Pattern appointments can only be converted to Normal.";
			public const string Exception_NormalToOccurrence = exception_Normal;
			public const string Exception_NormalToChangedOccurrence = exception_Normal;
			public const string Exception_NormalToDeletedOccurrence = exception_Normal;
			public const string Exception_PatternToOccurrence = exception_Pattern;
			public const string Exception_PatternToChangedOccurrence = exception_Pattern;
			public const string Exception_PatternToDeletedOccurrence = exception_Pattern;
			/// <summary>
			/// The parts are joined with NewLine at compile time, so the message reads as five
			/// CRLF-separated lines: one explanation line, then four lines of sample code that mark
			/// the occurrence deleted, copy it, set the copy's type and add it.
			/// </summary>
			public const string Exception_OccurrenceToNormal = "Cannot convert Occurrence appointments to Normal directly." + NewLine + "You can do the following:"
				 + NewLine + "occurrence.Type = AppointmentType.DeletedOccurrence;"
				 + NewLine + "var newNormalApt = scheduler.CopyAppointment(occurrence);"
				 + NewLine + "newNormalApt.Type = AppointmentType.Normal;"
				 + NewLine + "scheduler.AppointmentItems.Add(newNormalApt);";
			public const string Exception_OccurrenceToPattern = "Cannot convert Occurrence appointments to Pattern directly." + NewLine + "You can do the following:"
				 + NewLine + "occurrence.Type = AppointmentType.DeletedOccurrence;"
				 + NewLine + "var newPatternApt = scheduler.CopyAppointment(occurrence);"
				 + NewLine + "newPatternApt.Type = AppointmentType.Pattern;"
				 + NewLine + "scheduler.AppointmentItems.Add(newPatternApt);";
			/// <summary>
			/// Same five-line layout as the Occurrence messages, with changedOccurrence as the
			/// variable in the sample code.
			/// </summary>
			public const string Exception_ChangedOccurrenceToNormal = "Cannot convert ChangedOccurrence appointments to Normal directly." + NewLine + "You can do the following:"
				 + NewLine + "changedOccurrence.Type = AppointmentType.DeletedOccurrence;"
				 + NewLine + "var newNormalApt = scheduler.CopyAppointment(changedOccurrence);"
				 + NewLine + "newNormalApt.Type = AppointmentType.Normal;"
				 + NewLine + "scheduler.AppointmentItems.Add(newNormalApt);";
			public const string Exception_ChangedOccurrenceToPattern = "Cannot convert ChangedOccurrence appointments to Pattern directly." + NewLine + "You can do the following:"
				 + NewLine + "changedOccurrence.Type = AppointmentType.DeletedOccurrence;"
				 + NewLine + "var newPatternApt = scheduler.CopyAppointment(changedOccurrence);"
				 + NewLine + "newPatternApt.Type = AppointmentType.Pattern;"
				 + NewLine + "scheduler.AppointmentItems.Add(newPatternApt);";
			/// <summary>
			/// Both DeletedOccurrence targets share one wording, but unlike the private consts
			/// above, each is a separate literal and must be edited on its own.
			/// </summary>
			public const string DeletedOccurrenceToNormal = "DeletedOccurrence appointments can only be converted to Occurrence.";
			public const string DeletedOccurrenceToPattern = "DeletedOccurrence appointments can only be converted to Occurrence.";
		}
		/// <summary>
		/// Literal property names for label items, not checked by the compiler.
		/// </summary>
		public static class AppointmentLabelItem {
			public const string Caption = "Caption";
			public const string Color = "Color";
			public const string Brush = "Brush";
		}
		/// <summary>
		/// Literal property names for status items; Caption and Brush repeat the label names but
		/// are separate consts.
		/// </summary>
		public static class AppointmentStatusItem {
			public const string Caption = "Caption";
			public const string Brush = "Brush";
			public const string Type = "Type";
		}
		public static class DataSource {
			/// <summary>
			/// The two literals are joined at compile time; the space at the end of the first part
			/// keeps the words apart in the final message.
			/// </summary>
			public const string Obsolete_CreateSourceObjectEventArgs_Appointment = "This parameter is no longer supported. This event can only be used to create a new source object. If " +
				"you need to initialize newly created appointment, use the SchedulerControl.InitNewAppointment event.";
		}
		public static class DayViewControlBase {
			public const string Obsolete_AllDayAreaSeparatorTemplate = "";
		}
		public static class RecurrenceInfo {
			/// <summary>
			/// Holds two composite-format placeholders, so string.Format must get at least two
			/// arguments here, or it throws a FormatException.
			/// </summary>
			public const string Exception_Incompatible_Properties = "The {0} and {1} properties cannot be set simultaneously.";
			public const string Exception_DayNumber_OutOfRange = "Day number shoul be in the range from 1 to 5.";
		}
		public static class ReminderItem {
			/// <summary>
			/// Literal property names for reminders, kept in step with the reminder type by hand.
			/// </summary>
			public const string AlertTime = "AlertTime";
			public const string TimeBeforeStart = "TimeBeforeStart";
			public const string Obsolete_CustomFields = "Use AppointmentItem's Custom Fields instead.";
			/// <summary>
			/// Joined from two literals at compile time into one message for acting on a reminder
			/// that has no appointment.
			/// </summary>
			public const string Exception_Dismiss_Snooze = "Reminder is not attached. Assign the reminder to the Appointment before performing" +
				"  this action.";
			/// <summary>
			/// Text for assigning a reminder that already belongs to an appointment.
			/// </summary>
			public const string Exception_Init = "This reminder is already assigned to an appointment.";
		}
		public static class ResourceItem {
			/// <summary>
			/// Literal property names for resources, including Visible and Group.
			/// </summary>
			public const string Caption = "Caption";
			public const string Color = "Color";
			public const string Visible = "Visible";
			public const string Group = "Group";
			/// <summary>
			/// Text for trying to change properties of the empty resource item.
			/// </summary>
			public const string Exception_ResourceItemEmptyReadonly = "Cannot change properties of EmptyResourceItem";
		}
		public static class SchedulerControl {
			/// <summary>
			/// NewLine puts the list of newer event names on a second line after the explanation.
			/// </summary>
			public const string Exception_LegacyDragDrop = "The SchedulerControl.AppointmentDrag and SchedulerControl.AppointmentDrop events are obsolete and cannot be used together with any of the following events (BC4918):" + NewLine + "StartAppointmentDrag, QueryContinueAppointmentDrag, DragAppointmentOver, GiveAppointmentDragFeedback, DropAppointment, CompleteAppointmentDragDrop, StartAppointmentDragFromOutside.";
			/// <summary>
			/// Same two-line layout as the drag-drop message, listing the resize events instead.
			/// </summary>
			public const string Exception_LegacyResize = "The SchedulerControl.AppointmentResize event is obsolete and cannot be used together with any of the following events (BC5117):" + NewLine + "StartAppointmentResize, QueryContinueAppointmentResize, ResizeAppointmentOver, CommitAppointmentResize, CompleteAppointmentResize.";
			/// <summary>
			/// Obsolete texts for control members, each naming the member that replaces it.
			/// </summary>
			public const string Obsolete_AppointmentDrag = "Use the SchedulerControl.DragAppointmentOver event instead (BC4918).";
			public const string Obsolete_AppointmentDrop = "Use the SchedulerControl.DropAppointment event instead (BC4918).";
			public const string Obsolete_ResourceBrushSchemas = "Use the SchedulerControl.ResourceColors property instead (BC4919).";
			public const string Obsolete_AppointmentResize = "Use the SchedulerControl.StartAppointmentResize, SchedulerControl.ResizeAppointmentOver, SchedulerControl.CommitAppointmentResize properties instead (BC5117).";
			public const string Obsolete_BeforeAppointmentItemDelete = "Use the SchedulerControl.AppointmentRemoving event instead (t809526).";
		}
		public static class SchedulerItemBase {
			/// <summary>
			/// Literal property names shared by scheduler items, covering time range, time zone,
			/// recurrence, query range and resource fields; none is checked by the compiler.
			/// </summary>
			public const string Start = "Start";
			public const string End = "End";
			public const string Duration = "Duration";
			public const string Interval = "Interval";
			public const string TimeZoneId = "TimeZoneId";
			public const string RecurrenceInfo = "RecurrenceInfo";
			public const string RecurrenceInfoId = "RecurrenceInfoId";
			public const string RecurrenceIndex = "RecurrenceIndex";
			public const string QueryStart = "QueryStart";
			public const string QueryEnd = "QueryEnd";
			public const string QueryInterval = "QueryInterval";
			public const string ResourceId = "ResourceId";
			public const string ResourceIds = "ResourceIds";
		}
		public static class SourceObjectContainer {
			/// <summary>
			/// Literal names for the id and source object members of a source object container.
			/// </summary>
			public const string Id = "Id";
			public const string SourceObject = "SourceObject";
			/// <summary>
			/// Each of these texts points to the CustomFields indexer, using 'myField' as an
			/// example key.
			/// </summary>
			public const string Obsolete_Add = "Use the following API instead: obj.CustomFields['myField'] = value";
			public const string Obsolete_GetFieldByIndex = "Use the following API instead: obj.CustomFields['myField']";
			public const string Obsolete_GetFieldByName = "Use the following API instead: obj.CustomFields['myField']";
			public const string Obsolete_Indexer = "Use the following API instead: obj.CustomFields['myField']";
			const string obsolete_UseIndexer = "Use the following API instead: obj.CustomFields['myField']";
		}
		public static class ThemeKeys {
			public const string Obsolete_AllDayAreaSeparatorTemplate = "";
			/// <summary>
			/// Each text names the theme key that replaces the obsolete one.
			/// </summary>
			public const string Obsolete_Window = "Use the ThemedWindow key instead.";
			public const string Obsolete_Button_Ok = "Use the ThemedWindowButton_Ok key instead.";
			public const string Obsolete_Button_Cancel = "Use the ThemedWindowButton_Cancel key instead.";
			public const string Obsolete_Button_Delete = "Use the ThemedWindowButton_Delete key instead.";
		}
		public static class TimeRegionItem {
			/// <summary>
			/// Literal property name for time region items.
			/// </summary>
			public const string Brush = "Brush";
		}
		public static class TimeRuler {
			/// <summary>
			/// Literal property name for the time ruler caption.
			/// </summary>
			public const string Caption = "Caption";
		}
	}
}
