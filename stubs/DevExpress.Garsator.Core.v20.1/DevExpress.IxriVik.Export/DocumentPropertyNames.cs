// Stand-in for the rich-text engine's exported document property names (absent framework).
namespace DevExpress.IxriVik.Export {
    public enum DocumentPropertyNames {
        All
    }
}
