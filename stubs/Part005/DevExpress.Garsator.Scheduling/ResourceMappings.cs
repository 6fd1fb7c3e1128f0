// Stand-in for the scheduler's resource mappings (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	public class ResourceMappings : MappingsBase {
		protected override IEnumerable<Mapping> Mappings { get { return default; } }
		internal override bool CheckRequiredMappings() { return default; }
	}
}
