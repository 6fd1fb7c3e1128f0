// Stand-in for the control suite's search-by-columns mode (absent framework).
namespace DevExpress.Garsator.Editors {
    public enum FilterByColumnsMode {
    }
}
