/*
 * Extension methods that classify field-list nodes by their TypeSpecifics, map nodes to diagram
 * items and CLR types, and flatten a node selection into DataInfo entries. GetDataPairs expands a
 * list node into its non-list children, expands a node with children into its leaf children, and
 * adds a plain node as a single entry. IsParameterNode and GetDiagramItem cast the node's Owner to
 * XRDiagramControl and read the root report from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Extensions;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.XtraReports.Native.Parameters;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.Garsator.Core.Serialization;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Reports.UserDesigner.Native;
using DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtensions;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;

namespace DevExpress.Garsator.Reports.UserDesigner.FieldList.Native {
    public static class FieldListNodeExtension {
        public static bool IsListNode(this FieldListNodeBase node) {
            Guard.ArgumentNotNull(node, "node");
            // A node is list-like when it is a model, a container list, a master-detail relation
            // or a reference list.
            return node.TypeSpecifics == TypeSpecifics.Model || node.TypeSpecifics == TypeSpecifics.ContainerList || node.TypeSpecifics == TypeSpecifics.MasterDetailRelation || node.TypeSpecifics == TypeSpecifics.ReferenceList;
        }
        public static DiagramItem GetDiagramItem(this FieldListNodeBase node, XtraReport report) {
            var diagramControl = (XRDiagramControl)node.Owner;
            // Returns null when the node's diagram belongs to a different report than the one
            // passed in.
            if(diagramControl.RootItem.XRObject != report) return null;
            BindingData binding = node.BindingData;
            // Parameter nodes are identified by a ParametersDataSource source, and the Member text
            // is the parameter name used to look up the parameter.
            if(binding != null && binding.Source is ParametersDataSource && !string.IsNullOrEmpty(binding.Member))
                return diagramControl.ItemFactory(ParameterHelper.GetByName(((ParametersDataSource)binding.Source).Parameters, binding.Member));
            if(IsCalculatedFieldNode(node))
                return diagramControl.ItemFactory(report.CalculatedFields[report.CalculatedFields.FindIndex(x => x.Name == node.DataMember.Split('.').Last())]);
            // Data-source nodes, other than master-detail relations, map to the diagram item of
            // their data source. This happens only when that source is a component with a Site.
            if(node.IsDataSourceNode && node.TypeSpecifics != TypeSpecifics.MasterDetailRelation) {
                var component = node.DataSource as IComponent;
                return MayBe.With(component.If(x => x.Site != null), x => diagramControl.ItemFactory(x));
            }
            return null;
        }
        public static bool IsCalculatedFieldNode(this FieldListNodeBase node) {
            Guard.ArgumentNotNull(node, "node");
            return node.TypeSpecifics == TypeSpecifics.CalculatedField || node.TypeSpecifics == TypeSpecifics.SummaryCalculatedField || node.TypeSpecifics == TypeSpecifics.PivotCalculatedField || node.TypeSpecifics == TypeSpecifics.GroupCalculatedField || node.TypeSpecifics == TypeSpecifics.XpoCalculatedField || node.TypeSpecifics == TypeSpecifics.XpoJoinCalculatedField || node.TypeSpecifics == TypeSpecifics.XpoGroupCalculatedField;
        }
        public static bool IsParameterNode(this FieldListNodeBase node) {
            Guard.ArgumentNotNull(node, "node");
            // Relations never count as parameter nodes, even if they share the parameters data
            // source.
            if(node.TypeSpecifics == TypeSpecifics.MasterDetailRelation) return false;
            var diagramControl = (XRDiagramControl)node.Owner;
            var report = diagramControl.RootItem.XRObject;
            object parametersDataSource = report.ParametersDataSource;
            // Compares references with object ==, so only the report's own ParametersDataSource
            // instance matches.
            return node.DataSource == parametersDataSource;
        }
        public static bool CanDeleteNode(this FieldListNodeBase node) {
            Guard.ArgumentNotNull(node, "node");
            // Only calculated-field nodes and parameter nodes can be deleted.
            return node.IsCalculatedFieldNode() || node.IsParameterNode();
        }
        public static FieldListNodeBase GetContainer(this FieldListNodeBase node) {
            Guard.ArgumentNotNull(node, "node");
            // Containers and models are their own container. Any other node reports its parent.
            if(node.TypeSpecifics == TypeSpecifics.ContainerList || node.TypeSpecifics == TypeSpecifics.Model) return node;
            else return node.Parent;
        }
        public static Type GetNodeType(this FieldListNodeBase node) {
            Guard.ArgumentNotNull(node, "node");
            switch(node.TypeSpecifics) {
                case TypeSpecifics.String:
                    return typeof(string);
                case TypeSpecifics.Int:
                    return typeof(int);
                case TypeSpecifics.Float:
                    return typeof(float);
                case TypeSpecifics.Boolean:
                    return typeof(bool);
                case TypeSpecifics.DateTime:
                    return typeof(DateTime);
                case TypeSpecifics.Guid:
                    return typeof(Guid);
                // Every TypeSpecifics value not listed above maps to object.
                default:
                    return typeof(object);
            }
        }
        public static bool IsComplex(this FieldListNodeBase fieldListNode) {
            // A node counts as complex when it has at least one child.
            return fieldListNode.Children.Any();
        }
        public static List<DataInfo> GetDataPairs(this IEnumerable<FieldListNodeBase> fieldListNodes) {
            var infos = new List<DataInfo>();
            foreach(var fieldListNode in fieldListNodes) {
                // Take a list node L with a leaf child A, a child B that has leaves B1 and B2, and
                // a nested list child C. This yields A (a leaf, so it becomes its own entry), then
                // B1 and B2; C is skipped.
                if(IsListNode(fieldListNode)) {
                    foreach(var item in fieldListNode.Children.Where(x => !IsListNode(x))) {
                        infos.AddRange(GetNestedData(item));
                    }
                    continue;
                }
                if(IsComplex(fieldListNode)) {
                    infos.AddRange(GetNestedData(fieldListNode));
                } else {
                    infos.Add(new DataInfo(fieldListNode.DataSource, fieldListNode.DataMember, fieldListNode.DisplayName));
                }
            }
            return infos;
        }
        static IList<DataInfo> GetNestedData(FieldListNodeBase fieldListNode) {
            // Collects only leaf children. If a node's children are all lists or complex, the node
            // itself becomes the single entry.
            var nestedInfos = GetData(fieldListNode, (item) => !IsListNode(item) && !IsComplex(item));
            if(!nestedInfos.Any())
                return new[] { new DataInfo(fieldListNode.DataSource, fieldListNode.DataMember, fieldListNode.DisplayName) };
            return nestedInfos;
        }
        static DataInfo[] GetData(FieldListNodeBase fieldListNode, Func<FieldListNodeBase, bool> shouldCreateDataInfo) {
            var dataInfos = fieldListNode.Children.Where(shouldCreateDataInfo).Select(x => new DataInfo(x.DataSource, x.DataMember, x.DisplayName)).ToArray();
            return dataInfos;
        }
        static string GetFullName(string dataMember, string name) {
            // Joins a member path and a name, for example "Orders" and "Total" into
            // "Orders.Total". An empty or null member gives just the name.
            return string.IsNullOrEmpty(dataMember) ? name : dataMember + "." + name;
        }
    }
}
