/*
 * Mapping set for time regions. It adds Type, Brush, BrushName and a BrushSavingType setting to
 * the base item mappings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;
namespace DevExpress.Garsator.Scheduling {
	public class TimeRegionMappings : SchedulerItemBaseMappings {
		Mapping type;
		BrushSavingType brushSavingType;
		Mapping brush;
		Mapping brushName;
		[Category("Data"), DefaultValue(BrushSavingType.Auto)]
		public BrushSavingType BrushSavingType {
			get { return brushSavingType; }
			set { SetProperty(ref brushSavingType, value, "BrushSavingType"); }
		}
		[Category("Data")]
		public Mapping Brush {
			get { return brush; }
			set { SetProperty(ref brush, value, "Brush"); }
		}
		[Category("Data")]
		public Mapping BrushName {
			get { return brushName; }
			set { SetProperty(ref brushName, value, "BrushName"); }
		}
		[Category("Data")]
		public Mapping Type {
			get { return type; }
			set { SetProperty(ref type, value, "Type"); }
		}
		/// <summary>
		/// Lists all eleven mapping properties, including unset ones that are null. BrushSavingType
		/// is a plain setting, not a Mapping, so it is not listed.
		/// </summary>
		protected override IEnumerable<Mapping> Mappings { get { return new [] { Id, End, RecurrenceInfo, ResourceId, QueryStart, QueryEnd, Start, TimeZoneId, Type, Brush, BrushName }; } }
		/// <summary>
		/// Recurrence is available only when a RecurrenceInfo mapping is assigned.
		/// </summary>
		internal bool SupportsRecurrence { get { return RecurrenceInfo != null; } }
	}
}
