// Stand-in for the report document (absent framework).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
namespace DevExpress.XtraReports.UI {
    public class XtraReport : XtraReportBase {
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public Size PageSize { get; set; }
        public bool Landscape { get; set; }
        public object ParametersDataSource { get; }
        /// <summary>
        /// Null here; a DevExpress report starts with an empty collection.
        /// </summary>
        public DevExpress.XtraReports.Parameters.ParameterCollection Parameters { get; }
        public List<CalculatedField> CalculatedFields { get; }
        public DevExpress.XtraPrinting.PrintingSystemBase PrintingSystem { get; }
    }
}
