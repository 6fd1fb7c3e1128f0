/*
 * Declares an interface whose implementers expose one underlying object through a read-only
 * property.
 */
namespace DevExpress.Garsator.Native.PrismWrappers.Prism5 {
    interface IWrapper {
        object Object { get; }
    }
}
