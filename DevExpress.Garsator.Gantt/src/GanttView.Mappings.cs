/*
 * Declares the part of GanttView that describes how task, predecessor-link, resource-link and
 * resource data map onto Gantt nodes. Flag enums name each mapping, so a change can be recorded as
 * a bitwise combination. Properties build mapping descriptors that pair either a getter, setter
 * and converter, or a selector with a source name. Iterator methods group those descriptors into
 * sets: all task mappings, those bound to Gantt columns, hierarchy ones, and sets for links and
 * resources. Each property getter creates a new descriptor, so every enumeration hands out fresh
 * objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Data;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Data;
using DevExpress.Garsator.Gantt.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Interactivity;
using System.Windows;

namespace DevExpress.Garsator.Gantt {
	public partial class GanttView : TreeListView {
		/// <summary>
		/// Each member is a distinct power of two, one for each entry yielded by GetMappings. All
		/// is 8191, the sum of all thirteen bits (2^13 - 1), so All &amp; any single flag returns
		/// that flag.
		/// </summary>
		[Flags]
		internal enum TaskMappingsChange {
			None = 0, StartDate = 1, FinishDate = 2, Duration = 4, Progress = 8, Name = 16, ChildNodes = 32, Key = 64, Parent = 128, 
			PredecessorLinks = 256, BaselineStartDate = 512, BaselineFinishDate = 1024, BaselineDuration = 2048, ResourceLinks = 4096,
			All = 8191
		}
		/// <summary>
		/// All is 15 (1+2+4+8), which covers the four link mappings that GetDependencyMapping
		/// yields.
		/// </summary>
		[Flags]
		internal enum PredecessorLinkMappingsChange { None = 0, Task = 1, PredecessorTask = 2, LinkType = 4, Lag = 8, All = 15 }
		/// <summary>
		/// All is 7 (1+2+4), which covers the three descriptors of GetResourceLinkMapping.
		/// </summary>
		[Flags]
		internal enum ResourceLinkMappingsChange { None = 0, Task = 1, Resource = 2, AllocationPercentage = 4, All = 7 }
		/// <summary>
		/// All is 7 (1+2+4), matching the three descriptors that GetResourceMapping yields.
		/// </summary>
		[Flags]
		internal enum ResourceMappingsChange { None = 0, Name = 1, Key = 2, Color = 4, All = 7 }
		IMappingData<TaskMappingsChange> TaskPredecessorLinksSelectorData {
			get {
				// The selector asks an IPredecessorLinksSelector for links from the content. The
				// source is the literal name "PredecessorLinks", passed as the left branch of
				// Either, and the mapping is never read-only.
				return new SelectorMappingData<IPredecessorLinksSelector>() {
					Selector = (selector, content) => selector.SelectLinks(content),
					Source = () => Either.AsLeft("PredecessorLinks"),
					IsReadOnly = () => false
				};
			}
		}
		/// <summary>
		/// Yields nine column-bound pairs. Child nodes, key, parent and predecessor links get no
		/// GanttColumnBindingSource pairing here, so they appear only in GetMappings.
		/// </summary>
		IEnumerable<Mapping_MappingData> GetTaskMappings() {
			yield return new Mapping_MappingData() { Mapping = GanttColumnBindingSource.StartDate, MappingData = TaskStartDateMappingData };
			yield return new Mapping_MappingData() { Mapping = GanttColumnBindingSource.FinishDate, MappingData = TaskFinishDateMappingData };
			yield return new Mapping_MappingData() { Mapping = GanttColumnBindingSource.Duration, MappingData = TaskDurationMappingData };
			yield return new Mapping_MappingData() { Mapping = GanttColumnBindingSource.Progress, MappingData = TaskProgressMappingData };
			yield return new Mapping_MappingData() { Mapping = GanttColumnBindingSource.Name, MappingData = TaskNameMappingData };
			yield return new Mapping_MappingData() { Mapping = GanttColumnBindingSource.BaselineStartDate, MappingData = TaskBaselineStartDateMappingData };
			yield return new Mapping_MappingData() { Mapping = GanttColumnBindingSource.BaselineFinishDate, MappingData = TaskBaselineFinishDateMappingData };
			yield return new Mapping_MappingData() { Mapping = GanttColumnBindingSource.BaselineDuration, MappingData = TaskBaselineDurationMappingData };
			yield return new Mapping_MappingData() { Mapping = GanttColumnBindingSource.ResourceLinks, MappingData = TaskResourceLinksSelectorData };
		}
		IMappingData<TaskMappingsChange> TaskBaselineStartDateMappingData {
			get {
				// The getter ignores the node and yields null. Incoming values pass through
				// GanttConvert.ToDateTime before the setter stores them in BaselineStartDate.
				return new MappingData<DateTime?>() {
					Getter = (GanttNode x) => null,
					Setter = (item, value) => item.BaselineStartDate = value,
					Converter = (x) => GanttConvert.ToDateTime(x),
					IsReadOnly = () => false
				};
			}
		}
		IMappingData<TaskMappingsChange> TaskBaselineFinishDateMappingData {
			get {
				// Same shape as the baseline start mapping, but the setter writes
				// BaselineFinishDate.
				return new MappingData<DateTime?>() {
					Getter = (GanttNode x) => null,
					Setter = (item, value) => item.BaselineFinishDate = value,
					Converter = (x) => GanttConvert.ToDateTime(x),
					IsReadOnly = () => false
				};
			}
		}
		IMappingData<TaskMappingsChange> TaskBaselineDurationMappingData {
			get {
				// The mapped type is a non-nullable TimeSpan, so GetValueOrDefault turns a null
				// result from ToTimeSpan into TimeSpan.Zero, and that zero is what gets stored in
				// BaselineDuration.
				return new MappingData<TimeSpan>() {
					Getter = (GanttNode x) => TimeSpan.Zero,
					Setter = (item, value) => item.BaselineDuration = value,
					Converter = (x) => GanttConvert.ToTimeSpan(x).GetValueOrDefault(),
					IsReadOnly = () => false
				};
			}
		}
		IMappingData<TaskMappingsChange> TaskResourceLinksSelectorData {
			get {
				// Works like the predecessor-link selector, but calls SelectResourceLinks and uses
				// "ResourceLinks" as the source name.
				return new SelectorMappingData<IResourceLinksSelector>() {
					Selector = (selector, content) => selector.SelectResourceLinks(content),
					Source = () => Either.AsLeft("ResourceLinks"),
					IsReadOnly = () => false
				};
			}
		}
		/// <summary>
		/// Yields the descriptors in the order of the TaskMappingsChange bits, from StartDate (1)
		/// to ResourceLinks (4096).
		/// </summary>
		IEnumerable<IMappingData<TaskMappingsChange>> GetMappings() {
			yield return TaskStartDateMappingData;
			yield return TaskFinishDateMappingData;
			yield return TaskDurationMappingData;
			yield return TaskProgressMappingData;
			yield return TaskNameMappingData;
			yield return TaskChildNodesSelectorData;
			yield return TaskKeyFieldNameData;
			yield return TaskParentFieldNameData;
			yield return TaskPredecessorLinksSelectorData;
			yield return TaskBaselineStartDateMappingData;
			yield return TaskBaselineFinishDateMappingData;
			yield return TaskBaselineDurationMappingData;
			yield return TaskResourceLinksSelectorData;
		}
		/// <summary>
		/// Yields only the two mappings that define parent-child structure: the child-node selector
		/// and the parent field.
		/// </summary>
		IEnumerable<IMappingData<TaskMappingsChange>> GetTaskHierarchyMappings() {
			yield return TaskChildNodesSelectorData;
			yield return TaskParentFieldNameData;
		}
		IEnumerable<IMappingData<PredecessorLinkMappingsChange>> GetDependencyMapping() {
			yield return PredecessorLinkTaskMappingData;
			yield return PredecessorLinkPredecessorTaskMappingData;
			yield return PredecessorLinkLinkTypeMappingData;
			yield return PredecessorLinkLagMappingData;
		}
		/// <summary>
		/// A single-item subset of GetDependencyMapping that holds only the task side of a link.
		/// </summary>
		IEnumerable<IMappingData<PredecessorLinkMappingsChange>> GetPredecessorLinkTaskMapping() {
			yield return PredecessorLinkTaskMappingData;
		}
		IEnumerable<IMappingData<ResourceLinkMappingsChange>> GetResourceLinkMapping() {
			yield return ResourceLinkTaskMappingData;
			yield return ResourceLinkResourceMappingData;
			yield return ResourceLinkAllocationPercentageMappingData;
		}
		/// <summary>
		/// A single-item subset of GetResourceLinkMapping that holds only the task side of a
		/// resource link.
		/// </summary>
		IEnumerable<IMappingData<ResourceLinkMappingsChange>> GetResourceLinkTaskMapping() {
			yield return ResourceLinkTaskMappingData;
		}
		IEnumerable<IMappingData<ResourceMappingsChange>> GetResourceMapping() {
			yield return ResourceNameMappingData;
			yield return ResourceKeyMappingData;
			yield return ResourceColorMappingData;
		}
		/// <summary>
		/// This is a value type, so its default instance has IsHoliday set to false and a zero
		/// DayDurationComplement.
		/// </summary>
		private struct Day {
			public bool IsHoliday;
			public TimeSpan DayDurationComplement;
		}
	}
}
