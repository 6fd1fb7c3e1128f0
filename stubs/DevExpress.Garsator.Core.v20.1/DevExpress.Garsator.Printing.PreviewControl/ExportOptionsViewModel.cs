// Stand-in for the control suite's export options view model (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Printing.PreviewControl {
    public class ExportOptionsViewModel {
        protected ExportOptionsViewModel(DevExpress.XtraPrinting.PrintingSystemBase printingSystem) { }
        public IEnumerable<DevExpress.XtraPrinting.ExportFormat> HiddenExportFormats { get; set; }
        public DevExpress.XtraPrinting.ExportFormat ExportFormat { get; set; }
        /// <summary>
        /// Does nothing here, so no page range is rejected.
        /// </summary>
        internal virtual void ValidatePageRange(object sender, DevExpress.Garsator.Editors.ValidationEventArgs e) { }
    }
}
