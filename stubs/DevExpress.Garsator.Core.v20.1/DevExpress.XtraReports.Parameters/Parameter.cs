// Stand-in for the control suite's report parameter (absent framework).
using System;
using DevExpress.Data;

namespace DevExpress.XtraReports.Parameters {
    public class Parameter : IParameter {
        public bool MultiValue { get; set; }
        public Type Type { get; set; }
        public string Name { get; set; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool SelectAllValues { get; set; }
        /// <summary>
        /// Starts false here; DevExpress parameters start visible.
        /// </summary>
        public bool Visible { get; set; }
        public bool AllowNull { get; set; }
        public object Tag { get; set; }
        public virtual ValueSourceSettings ValueSourceSettings { get; set; }
        internal virtual object DefaultValue { get { return default; } }
    }
}
