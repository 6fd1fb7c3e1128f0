/*
 * Describes an appointment status as a bindable item that mirrors a data-source object through
 * mappings, and defines five predefined statuses. Bind builds a binder for the item and one for
 * its custom fields. It attaches a binding for each mapped Id, Caption, Brush and BrushName,
 * keeping target updates suppressed until all are in place. UnBind disposes both binders and
 * clears the custom fields. Unlike labels, statuses have no Color: the color helper gets null for
 * the color setter and getter, so only the brush and brush name pass through it. Each predefined
 * subclass fixes its Id, Type, localized caption and brush name.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Interop;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentStatusItem : SourceObjectContainer {
		private Mvvm.Native.IDataBinder<AppointmentStatusItem> binder;
		private Mvvm.Native.IDataBinder<ExpandoDictionaryObject> customFieldsBinder;
		/// <summary>
		/// Shared fallback status; its Type is Custom, as set by the constructor.
		/// </summary>
		private static readonly AppointmentStatusItem _default = new AppointmentStatusItem();
		private string caption;
		private Brush brush;
		private string brushName;
		internal static AppointmentStatusItem Default { get { return _default; } }
		internal AppointmentStatusMappings Mappings {
			get { return (AppointmentStatusMappings)base.Mappings; }
		}
		protected override void UnBind() {
			if(this.customFieldsBinder != null) {
				this.customFieldsBinder.Dispose();
				this.customFieldsBinder = null;
			}
			if(this.binder != null) {
				this.binder.Dispose();
				this.binder = null;
			}
			CustomFields.Clear();
		}
		protected override void Bind() {
			this.binder = Mvvm.Native.DataBinder.New<AppointmentStatusItem>(this, SourceObject, false, false);
			// Suppressed here and restored at the end of Bind, after every mapped property has its
			// binding.
			binder.SuppressTargetUpdates();
			this.customFieldsBinder = Mvvm.Native.DataBinder.New<ExpandoDictionaryObject>(this.CustomFields, SourceObject, false, false);
			if(this.Mappings.Id != null) {
				Internal.MappingsHelper.BindObject<AppointmentStatusItem>(this, this.binder, "Id", x => x.Mappings.Id, x => x.Id, (x, v) => x.Id = v );
			}
			if(this.Mappings.Caption != null) {
				Internal.MappingsHelper.BindString<AppointmentStatusItem>(this, this.binder, "Caption", x => x.Mappings.Caption, x => x.Caption, (x, v) => x.Caption = v );
			}
			if(this.Mappings.Brush != null) {
				Internal.MappingsHelper.BindBrush<AppointmentStatusItem>(this, this.binder, "Brush", Mappings.BrushSavingType, x => x.Mappings.Brush, x => x.Brush, (x, v) => x.Brush = v );
			}
			if(this.Mappings.BrushName != null) {
				Internal.MappingsHelper.BindString<AppointmentStatusItem>(this, this.binder, "BrushName", x => x.Mappings.BrushName, x => x.BrushName, (x, v) => x.BrushName = v );
			}
			Internal.MappingsHelper.BindCustomFields(this, this.customFieldsBinder, Mappings);
			this.binder.RestoreTargetUpdates();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AppointmentStatusType Type { get; internal set; }
		public string Caption {
			get { return this.caption; }
			set { SetProperty(ref this.caption, value, "Caption"); }
		}
		public Brush Brush {
			get { return brush; }
			set { ColorHelper.SetBrush(value, true); }
		}
		public string BrushName {
			get { return brushName; }
			set { ColorHelper.SetBrushName(value); }
		}
		public AppointmentStatusItem()
			: base(true) {
				// Defaults to Custom. A predefined subclass constructor runs after this one and
				// overrides it.
				Type = AppointmentStatusType.Custom;
				// Null color setter and getter, because this item has no Color; the helper only
				// manages Brush and BrushName.
				ColorHelper = new Internal.ItemColorHelper(null, x => SetProperty(ref brush, x, "Brush"), x => SetProperty(ref brushName, x, "BrushName"), null, () => brushName);
		}
		internal Internal.ItemColorHelper ColorHelper { get; private set; }
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class FreeAppointmentStatusItem : AppointmentStatusItem {
		public FreeAppointmentStatusItem() {
			// The five predefined statuses use fixed Ids: Free 0, Tentative 1, Busy 2, OutOfOffice
			// 3 and WorkingElsewhere 4.
			Id = 0;
			Type = AppointmentStatusType.Free;
			Caption = SchedulerLocalizer.GetString(SchedulerStringId.Caption_Free);
			// Sets a brush name rather than a brush. The setter hands the name to ColorHelper,
			// which decides how it affects Brush.
			BrushName = "StatusFree";
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class TentativeAppointmentStatusItem : AppointmentStatusItem {
		public TentativeAppointmentStatusItem() {
			Id = 1;
			Type = AppointmentStatusType.Tentative;
			Caption = SchedulerLocalizer.GetString(SchedulerStringId.Caption_Tentative);
			BrushName = "StatusTentative";
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BusyAppointmentStatusItem : AppointmentStatusItem {
		public BusyAppointmentStatusItem() {
			Id = 2;
			Type = AppointmentStatusType.Busy;
			Caption = SchedulerLocalizer.GetString(SchedulerStringId.Caption_Busy);
			BrushName = "StatusBusy";
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class OutOfOfficeAppointmentStatusItem : AppointmentStatusItem {
		public OutOfOfficeAppointmentStatusItem() {
			Id = 3;
			Type = AppointmentStatusType.OutOfOffice;
			Caption = SchedulerLocalizer.GetString(SchedulerStringId.Caption_OutOfOffice);
			BrushName = "StatusOutOfOffice";
		}
	}
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class WorkingElsewhereAppointmentStatusItem : AppointmentStatusItem {
		public WorkingElsewhereAppointmentStatusItem() {
			Id = 4;
			Type = AppointmentStatusType.WorkingElsewhere;
			Caption = SchedulerLocalizer.GetString(SchedulerStringId.Caption_WorkingElsewhere);
			BrushName = "StatusWorkingElsewhere";
		}
	}
}
