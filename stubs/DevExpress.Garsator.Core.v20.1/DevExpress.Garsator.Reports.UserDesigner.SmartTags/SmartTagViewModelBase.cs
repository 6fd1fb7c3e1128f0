// Stand-in for the report designer's smart-tag view model base (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.SmartTags {
    public abstract class SmartTagViewModelBase {
    }
}
