// Stand-in for the scheduler's resource mappings (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Mappings returns null and CheckRequiredMappings returns false whatever mappings are set.
	/// </summary>
	public class ResourceMappings : MappingsBase {
		public Mapping Id { get; set; }
		public Mapping Caption { get; set; }
		public Mapping Color { get; set; }
		public DXColorSavingType ColorSavingType { get; set; }
		public Mapping Brush { get; set; }
		public BrushSavingType BrushSavingType { get; set; }
		public Mapping BrushName { get; set; }
		public Mapping Visible { get; set; }
		public Mapping Group { get; set; }
		protected override IEnumerable<Mapping> Mappings { get { return default; } }
		internal override bool CheckRequiredMappings() { return default; }
	}
}
