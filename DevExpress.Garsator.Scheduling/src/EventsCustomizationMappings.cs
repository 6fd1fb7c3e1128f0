/*
 * Declares mapping objects that bind scheduler items (appointments, labels, statuses and custom
 * fields) to fields of a data source. Each Mapping property raises change notifications through
 * SetProperty, using a name cached in a static field or produced by nameof. Each class's Mappings
 * override lists the mappings it exposes to the base class, and for labels and statuses
 * CheckRequiredMappings reports whether Id is set. CustomFieldMapping supplies a default name and
 * freezes its inner mapping when it is frozen itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Scheduling.Native;

namespace DevExpress.Garsator.Scheduling {
    public class AppointmentLabelMappings : MappingsBase {
        /// <summary>
        /// GetPropertyName receives the lambda as an expression tree and reads the member name
        /// without running it, so the null default instance is never dereferenced.
        /// </summary>
        static readonly string ColorSavingTypeName = BindableBase.GetPropertyName(() => default(AppointmentLabelMappings).ColorSavingType);
        static readonly string IdName = BindableBase.GetPropertyName(() => default(AppointmentLabelMappings).Id);
        static readonly string CaptionName = BindableBase.GetPropertyName(() => default(AppointmentLabelMappings).Caption);
        static readonly string ColorName = BindableBase.GetPropertyName(() => default(AppointmentLabelMappings).Color);

        DXColorSavingType colorSavingType;
        BrushSavingType brushSavingType;
        Mapping id;
        Mapping caption;
        Mapping color;
        Mapping brush;
        Mapping brushName;

        /// <summary>
        /// Color and its saving type are hidden from editors; Brush and BrushName sit alongside
        /// them.
        /// </summary>
        [DefaultValue(DXColorSavingType.Auto)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DXColorSavingType ColorSavingType {
            get { return colorSavingType; }
            set { SetProperty(ref colorSavingType, value, ColorSavingTypeName); }
        }

        [DefaultValue(BrushSavingType.Auto)]
        public BrushSavingType BrushSavingType {
            get { return brushSavingType; }
            set { SetProperty(ref brushSavingType, value, nameof(BrushSavingType)); }
        }

        public Mapping Id {
            get { return id; }
            set { SetProperty(ref id, value, IdName); }
        }

        public Mapping Caption {
            get { return caption; }
            set { SetProperty(ref caption, value, CaptionName); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Mapping Color {
            get { return color; }
            set { SetProperty(ref color, value, ColorName); }
        }

        public Mapping Brush {
            get { return brush; }
            set { SetProperty(ref brush, value, nameof(Brush)); }
        }

        public Mapping BrushName {
            get { return brushName; }
            set { SetProperty(ref brushName, value, nameof(BrushName)); }
        }

        /// <summary>
        /// Builds a new array on each call; entries for unset mappings are null.
        /// </summary>
        protected override IEnumerable<Mapping> Mappings {
            get {
                return new Mapping[] { Id, Caption, Color, Brush, BrushName };
            }
        }

        /// <summary>
        /// Only Id is required; every other label mapping may stay null.
        /// </summary>
        internal override bool CheckRequiredMappings() {
            return Id != null;
        }
    }

    /// <summary>
    /// Appointment mappings add these fields to the ones inherited from SchedulerItemBaseMappings,
    /// such as Id, Start, End, ResourceId and TimeZoneId.
    /// </summary>
    public class AppointmentMappings : SchedulerItemBaseMappings {
        static readonly string AllDayName = BindableBase.GetPropertyName(() => default(AppointmentMappings).AllDay);
        static readonly string DescriptionName = BindableBase.GetPropertyName(() => default(AppointmentMappings).Description);
        static readonly string LabelIdName = BindableBase.GetPropertyName(() => default(AppointmentMappings).LabelId);
        static readonly string LocationName = BindableBase.GetPropertyName(() => default(AppointmentMappings).Location);
        static readonly string ReminderName = BindableBase.GetPropertyName(() => default(AppointmentMappings).Reminder);
        static readonly string StartName = BindableBase.GetPropertyName(() => default(AppointmentMappings).Start);
        static readonly string StatusIdName = BindableBase.GetPropertyName(() => default(AppointmentMappings).StatusId);
        static readonly string SubjectName = BindableBase.GetPropertyName(() => default(AppointmentMappings).Subject);
        static readonly string TypeName = BindableBase.GetPropertyName(() => default(AppointmentMappings).Type);

        Mapping allDay;
        Mapping description;
        Mapping labelId;
        Mapping location;
        Mapping reminder;
        Mapping statusId;
        Mapping subject;
        Mapping type;

        [System.ComponentModel.Category("Data")]
        public Mapping AllDay {
            get { return allDay; }
            set { SetProperty(ref allDay, value, AllDayName); }
        }

        [System.ComponentModel.Category("Data")]
        public Mapping Description {
            get { return description; }
            set { SetProperty(ref description, value, DescriptionName); }
        }

        [System.ComponentModel.Category("Data")]
        public Mapping LabelId {
            get { return labelId; }
            set { SetProperty(ref labelId, value, LabelIdName); }
        }

        [System.ComponentModel.Category("Data")]
        public Mapping Location {
            get { return location; }
            set { SetProperty(ref location, value, LocationName); }
        }

        [System.ComponentModel.Category("Data")]
        public Mapping Reminder {
            get { return reminder; }
            set { SetProperty(ref reminder, value, ReminderName); }
        }

        [System.ComponentModel.Category("Data")]
        public Mapping StatusId {
            get { return statusId; }
            set { SetProperty(ref statusId, value, StatusIdName); }
        }

        [System.ComponentModel.Category("Data")]
        public Mapping Subject {
            get { return subject; }
            set { SetProperty(ref subject, value, SubjectName); }
        }

        [System.ComponentModel.Category("Data")]
        public Mapping Type {
            get { return type; }
            set { SetProperty(ref type, value, TypeName); }
        }

        protected override IEnumerable<Mapping> Mappings {
            get {
                // Lists inherited mappings (Id, End, QueryEnd, QueryStart, RecurrenceInfo,
                // ResourceId, Start, TimeZoneId) together with the ones declared here.
                return new Mapping[] { AllDay, Id, Description, End, LabelId, Location, QueryEnd, QueryStart, RecurrenceInfo, Reminder, ResourceId, Start, StatusId, Subject, TimeZoneId, Type };
            }
        }

        internal bool SupportsRecurrence {
            get {
                // Recurrence needs both the RecurrenceInfo and Type mappings. Type is read through
                // its backing field.
                return RecurrenceInfo != null && type != null;
            }
        }
    }

    /// <summary>
    /// Status mappings carry brushes only and have no Color mapping.
    /// </summary>
    public class AppointmentStatusMappings : MappingsBase {
        static readonly string ColorSavingTypeName = BindableBase.GetPropertyName(() => default(AppointmentStatusMappings).BrushSavingType);
        static readonly string IdName = BindableBase.GetPropertyName(() => default(AppointmentStatusMappings).Id);
        static readonly string CaptionName = BindableBase.GetPropertyName(() => default(AppointmentStatusMappings).Caption);

        BrushSavingType brushSavingType;
        Mapping id;
        Mapping caption;
        Mapping brush;
        Mapping brushName;

        [DefaultValue(BrushSavingType.Auto)]
        public BrushSavingType BrushSavingType {
            get { return brushSavingType; }
            set { SetProperty(ref brushSavingType, value, ColorSavingTypeName); }
        }

        public Mapping Id {
            get { return id; }
            set { SetProperty(ref id, value, IdName); }
        }

        public Mapping Caption {
            get { return caption; }
            set { SetProperty(ref caption, value, CaptionName); }
        }

        public Mapping Brush {
            get { return brush; }
            set { SetProperty(ref brush, value, nameof(Brush)); }
        }

        public Mapping BrushName {
            get { return brushName; }
            set { SetProperty(ref brushName, value, nameof(BrushName)); }
        }

        protected override IEnumerable<Mapping> Mappings {
            get {
                // Unset entries appear as null in the returned array.
                return new[] { Id, Caption, Brush, BrushName };
            }
        }

        internal override bool CheckRequiredMappings() {
            // Id is the only status mapping that must be set.
            return Id != null;
        }
    }

    /// <summary>
    /// Pairs a custom field name with the Mapping that supplies its value.
    /// </summary>
    public class CustomFieldMapping : FreezableBase {
        static readonly string NameName = BindableBase.GetPropertyName(() => default(CustomFieldMapping).Name);
        static readonly string MappingName = BindableBase.GetPropertyName(() => default(CustomFieldMapping).Mapping);

        string name;
        Mapping mapping;

        public string Name {
            get { return name; }
            set { SetProperty(ref name, value, NameName); }
        }

        public Mapping Mapping {
            get { return mapping; }
            set { SetProperty(ref mapping, value, MappingName); }
        }

        protected override void FreezeCore() {
            // Mapping must be set before freezing. An empty or null Name falls back to the
            // mapping's FieldName, set through the property so it notifies, before the inner
            // Mapping is frozen too.
            if(string.IsNullOrEmpty(Name)) Name = Mapping.FieldName;
            Mapping.Freeze();
        }
    }
}
