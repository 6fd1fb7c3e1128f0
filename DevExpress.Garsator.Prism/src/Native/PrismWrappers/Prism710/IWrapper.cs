/*
 * Declares an interface whose implementers expose one underlying object through a read-only
 * property.
 */
namespace DevExpress.Garsator.Native.PrismWrappers.Prism710 {
    interface IWrapper {
        object Object { get; }
    }
}
