/*
 * Exposes the Gantt view's predecessor-link field mappings and work-interval collections, and
 * resolves the per-field mapping data for predecessor links. GetPredecessorLinkActualMappings
 * yields mapping data only for fields whose name is configured.
 * GetPLMappingByUnboundColumnFieldName turns a reserved unbound column field name into a
 * binding-source value. GetMappingData turns that value into the same mapping data objects, so the
 * two can be chained to go from a column name to its mapping data.
 */
namespace DevExpress.Garsator.Gantt {
    using DevExpress.Mvvm.Gantt;
    using DevExpress.Garsator.Core;
    using DevExpress.Garsator.Grid;
    using DevExpress.Garsator.Gantt.Native;
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Collections.Generic;

    public partial class GanttView : TreeListView {
        [Description("DevExpress.Garsator.Gantt.GanttView,PredecessorLinkMappings"), Category("Options Behavior")]
        public GanttPredecessorLinkMappings PredecessorLinkMappings { get => (GanttPredecessorLinkMappings)GetValue(PredecessorLinkMappingsProperty); set => SetValue(PredecessorLinkMappingsProperty, value); }

        /// <summary>
        /// These three collections have getters only, so callers change the returned collection
        /// instead of assigning a new one.
        /// </summary>
        [Description("Provides access to a collection of workday rules. This is a dependency property."), Category("Work Intervals")]
        public WorkdayRuleCollection WorkdayRules { get { return (WorkdayRuleCollection)GetValue(WorkdayRulesProperty); } }

        [Description("Provides access to a collection of working time rules. This is a dependency property."), Category("Work Intervals")]
        public WorkingTimeRuleCollection WorkingTimeRules { get { return (WorkingTimeRuleCollection)GetValue(WorkingTimeRulesProperty); } }

        [Description("Provides access to a collection of strip lines displayed within the Gantt area. This is a dependency property."), Category("Strip Lines")]
        public StripLineCollection StripLines { get { return (StripLineCollection)GetValue(StripLinesProperty); } }

        /// <summary>
        /// Lazily yields, in the fixed order task, predecessor task, link type, lag, the mapping
        /// data for each field name that is neither null nor empty. If only TaskFieldName and
        /// LagFieldName are set, it yields two items: task, then lag. It yields nothing when
        /// PredecessorLinkMappings is null.
        /// </summary>
        internal IEnumerable<IMappingData<PredecessorLinkMappingsChange>> GetPredecessorLinkActualMappings() {
            if (PredecessorLinkMappings != null) {
                // The local keeps the four checks below on the one mappings object that passed the
                // null check.
                var plm = PredecessorLinkMappings;
                if (!String.IsNullOrEmpty(plm.TaskFieldName)) yield return PredecessorLinkTaskMappingData;
                if (!String.IsNullOrEmpty(plm.PredecessorTaskFieldName)) yield return PredecessorLinkPredecessorTaskMappingData;
                if (!String.IsNullOrEmpty(plm.LinkTypeFieldName)) yield return PredecessorLinkLinkTypeMappingData;
                if (!String.IsNullOrEmpty(plm.LagFieldName)) yield return PredecessorLinkLagMappingData;
            }
        }
        /// <summary>
        /// Only the four known binding sources are handled; any other value throws
        /// InvalidOperationException.
        /// </summary>
        internal IMappingData GetMappingData(GanttPLColumnBindingSource mapping) {
            switch (mapping) {
                case GanttPLColumnBindingSource.Task:
                    return PredecessorLinkTaskMappingData;
                case GanttPLColumnBindingSource.PredecessorTask:
                    return PredecessorLinkPredecessorTaskMappingData;
                case GanttPLColumnBindingSource.LinkType:
                    return PredecessorLinkLinkTypeMappingData;
                case GanttPLColumnBindingSource.Lag:
                    return PredecessorLinkLagMappingData;
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so any other name, including null, returns null.
        /// </summary>
        internal static GanttPLColumnBindingSource? GetPLMappingByUnboundColumnFieldName(String fieldName) {
            switch (fieldName) {
                case "DX$GanttPLTask":
                    return GanttPLColumnBindingSource.Task;
                case "DX$GanttPLPredecessorTask":
                    return GanttPLColumnBindingSource.PredecessorTask;
                case "DX$GanttPLLinkType":
                    return GanttPLColumnBindingSource.LinkType;
                case "DX$GanttPLLag":
                    return GanttPLColumnBindingSource.Lag;
                default:
                    return (GanttPLColumnBindingSource?)null;
            }
        }
    }
}
