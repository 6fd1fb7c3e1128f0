/*
 * Declares an interface whose implementers expose one underlying object through a read-only
 * property, separate from the same-named interfaces in the sibling namespaces.
 */
namespace DevExpress.Garsator.Native.PrismWrappers.Prism601 {
    interface IWrapper {
        object Object { get; }
    }
}
