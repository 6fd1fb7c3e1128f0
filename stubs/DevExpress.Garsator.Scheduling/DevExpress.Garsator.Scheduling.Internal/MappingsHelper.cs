// Stand-in for the scheduler's mapping binding helper (absent framework).
using System;
using System.Windows.Media;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.Scheduling.Internal {
	static class MappingsHelper {
		/// <summary>
		/// Each Bind method here does nothing, so no item property gets tied to its mapped source
		/// field, unlike the real helper, which reads and writes the mapped value through the
		/// binder.
		/// </summary>
		public static void BindObject<T>(SourceObjectContainer item, IDataBinder<T> binder, string propertyName, Func<T, Mapping> getMapping, Func<T, object> getValue, Action<T, object> setValue) { }
		public static void BindString<T>(SourceObjectContainer item, IDataBinder<T> binder, string propertyName, Func<T, Mapping> getMapping, Func<T, string> getValue, Action<T, string> setValue) { }
		public static void BindBoolean<T>(SourceObjectContainer item, IDataBinder<T> binder, string propertyName, Func<T, Mapping> getMapping, Func<T, bool> getValue, Action<T, bool> setValue) { }
		public static void BindColor<T>(SourceObjectContainer item, IDataBinder<T> binder, string propertyName, DXColorSavingType savingType, Func<T, Mapping> getMapping, Func<T, Color> getValue, Action<T, Color> setValue) { }
		public static void BindBrush<T>(SourceObjectContainer item, IDataBinder<T> binder, string propertyName, BrushSavingType savingType, Func<T, Mapping> getMapping, Func<T, Brush> getValue, Action<T, Brush> setValue) { }
		public static void BindDateTime<T>(SourceObjectContainer item, IDataBinder<T> binder, string propertyName, Func<T, Mapping> getMapping, Func<T, DateTime> getValue, Action<T, DateTime> setValue, DateTimeSavingMode savingMode) { }
		public static void BindTimeZoneId<T>(SourceObjectContainer item, IDataBinder<T> binder, DateTimeSavingMode savingMode) where T : SchedulerItemBase { }
		public static void BindRecurrenceInfo<T>(SourceObjectContainer item, IDataBinder<T> binder, DateTimeSavingMode savingMode) where T : SchedulerItemBase { }
		public static void BindItemResourceIds<T>(SourceObjectContainer item, IDataBinder<T> binder) where T : SchedulerItemBase { }
		public static void BindItemResourceId<T>(SourceObjectContainer item, IDataBinder<T> binder) where T : SchedulerItemBase { }
		public static void BindCustomFields(SourceObjectContainer item, IDataBinder<ExpandoDictionaryObject> binder, MappingsBase mappings) { }
		public static void BindAppointmentType(AppointmentItem item, IDataBinder<AppointmentItem> binder) { }
		public static void BindAppointmentReminders(AppointmentItem item, IDataBinder<AppointmentItem> binder) { }
		public static void BindTimeRegionType(TimeRegionItem item, IDataBinder<TimeRegionItem> binder) { }
	}
}
