// Stand-in for the diagram core's property category attribute (absent framework).
using System;
using DevExpress.Utils.Serializing.Helpers;
namespace DevExpress.Diagram.Core {
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class DiagramCategoryAttribute : Attribute {
        public DiagramCategoryAttribute(DiagramCategory category) { }
    }
}
