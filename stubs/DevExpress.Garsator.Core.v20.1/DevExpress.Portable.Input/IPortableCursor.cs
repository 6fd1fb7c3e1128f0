// Stand-in for the portable layer's cursor contract (absent framework).
namespace DevExpress.Portable.Input {
    public interface IPortableCursor {
    }
}
