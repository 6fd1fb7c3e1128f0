// Stand-in for the rich-text engine's insert options (absent framework).
namespace DevExpress.IxriVik.API.Native {
    public enum InsertOptions {
    }
}
