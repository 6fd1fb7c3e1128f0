// Stand-in for the control suite's collection uniqueness mode (absent framework).
namespace DevExpress.Utils {
    public enum DXCollectionUniquenessProviderType {
        AllowDuplicates,
        MaximizePerformance
    }
}
