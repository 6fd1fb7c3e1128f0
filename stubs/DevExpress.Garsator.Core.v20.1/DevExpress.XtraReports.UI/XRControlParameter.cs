// Stand-in for the control suite's report control parameter (absent framework).
using System;
using DevExpress.Data;
namespace DevExpress.XtraReports.UI {
    public class XRControlParameter : IParameter {
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }
}
