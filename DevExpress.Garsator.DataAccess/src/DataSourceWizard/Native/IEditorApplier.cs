/*
 * Defines connecting to an editor of type T, applying, and tearing down.
 */
namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public interface IEditorApplier<T> {
        void Connect(T editor);
        void Apply();
        void Destroy();
    }
}
