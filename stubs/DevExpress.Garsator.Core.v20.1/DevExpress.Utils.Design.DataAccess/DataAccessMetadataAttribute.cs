// Stand-in for the control suite's data-access designer metadata (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Utils.Design.DataAccess {
    /// <summary>
    /// The constructor discards technologies; only the two properties hold values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class DataAccessMetadataAttribute : Attribute {
        public DataAccessMetadataAttribute(string technologies) { }
        public string SupportedProcessingModes { get; set; }
        public string Platform { get; set; }
    }
}
