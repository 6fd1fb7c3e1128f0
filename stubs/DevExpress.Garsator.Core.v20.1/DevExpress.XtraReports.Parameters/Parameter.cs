// Stand-in for the control suite's report parameter (absent framework).
using System;
using DevExpress.Data;

namespace DevExpress.XtraReports.Parameters {
    public class Parameter : IParameter {
        public bool MultiValue { get; set; }
        public Type Type { get; set; }
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
