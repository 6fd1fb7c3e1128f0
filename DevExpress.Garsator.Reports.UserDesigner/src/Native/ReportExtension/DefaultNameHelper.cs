/*
 * Two extension methods on IComponent that derive names from the component's runtime type. One
 * returns a default base name from the report name-creation service; the other returns a display
 * type name.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Serialization;

namespace DevExpress.Garsator.Reports.UserDesigner.Native.ReportExtension {
    public static class DefaultNameHelper {
        public static string GetDefaultName(this IComponent component) {
            return XRNameCreationService.GetDefaultBaseName(component.GetType());
        }
        public static string GetDisplayName(this IComponent component) {
            return DisplayTypeNameHelper.GetDisplayTypeName(component.GetType());
        }
    }
}
