// Stand-in for the report designer's field-list node (absent framework).
using System.Collections.Generic;
using DevExpress.Data.Browsing.Design;
using DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtensions;
namespace DevExpress.Garsator.Reports.UserDesigner.FieldList {
    public abstract class FieldListNodeBase {
        public TypeSpecifics TypeSpecifics { get; set; }
        public object Owner { get; set; }
        public BindingData BindingData { get; set; }
        public string DataMember { get; set; }
        public bool IsDataSourceNode { get; set; }
        public object DataSource { get; set; }
        public FieldListNodeBase Parent { get; set; }
        public IList<FieldListNodeBase> Children { get; set; }
        public string DisplayName { get; set; }
    }
}
