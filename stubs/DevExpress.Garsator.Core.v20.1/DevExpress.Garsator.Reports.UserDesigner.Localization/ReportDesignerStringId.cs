// Stand-in for the report designer's localized string ids (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.Localization {
    public enum ReportDesignerStringId {
        NewReportParameter,
        AddParameter
    }
}
