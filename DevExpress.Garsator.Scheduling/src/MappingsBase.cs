/*
 * Base for a set of field mappings plus a collection of custom field mappings, which is also the
 * XAML content. Freeze(scheduler) first gives every standard and custom mapping a converter
 * wrapper created for that scheduler, then freezes. FreezeCore freezes each standard mapping and
 * the custom collection. Subclasses supply the standard mappings and the check for required ones.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Markup;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Scheduling.Internal;
namespace DevExpress.Garsator.Scheduling {
	[ContentProperty("CustomFieldMappings")]
	[DefaultProperty("CustomFieldMappings")]
	public abstract class MappingsBase : FreezableBase {
		protected abstract IEnumerable<Mapping> Mappings { get; }
		[Category("Data")]
		public FreezableCollectionBase<CustomFieldMapping> CustomFieldMappings { get; private set; }
		internal abstract bool CheckRequiredMappings();
		protected MappingsBase() {
			CustomFieldMappings = new FreezableCollectionBase<CustomFieldMapping>();
		}
		internal void Freeze(SchedulerControl scheduler) {
			foreach(Mapping mapping in Mappings)
				MayBe.Do(mapping, x => x.ActualConverter = SchedulerMappingConverterWrapper.Create(x, scheduler));
			foreach(CustomFieldMapping customFieldmapping in CustomFieldMappings)
				MayBe.Do(customFieldmapping.Mapping, x => x.ActualConverter = SchedulerMappingConverterWrapper.Create(x, scheduler));
			Freeze();
		}
		protected override void FreezeCore() {
			foreach(var m in Mappings) {
				var mapping = m;
				MayBe.Do(mapping, x => mapping.Freeze());
			}
			MayBe.Do(CustomFieldMappings, x => x.Freeze());
		}
	}
}
