// Stand-in for the design-time data access metadata attribute (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Utils.Design.DataAccess {
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class DataAccessMetadataAttribute : Attribute {
        public DataAccessMetadataAttribute(string supportedDataSourceTypes) { }
        public string SupportedProcessingModes { get; set; }
        public string Platform { get; set; }
    }
}
