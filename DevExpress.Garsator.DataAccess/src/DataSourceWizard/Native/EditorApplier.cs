/*
 * Collects editors and runs one supplied action on each of them on demand. Connect adds an editor
 * only once, judging repeats by Contains equality. Apply calls the action for every connected
 * editor in the order they were connected. Destroy forgets all of them.
 */
using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Garsator.DataAccess.Native.Editors;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public class EditorApplier<T> : IEditorApplier<T> {
        readonly Action<T> applyEditor;
        readonly System.Collections.Generic.ICollection<T> editors;
        public EditorApplier(Action<T> applyEditor) {
            Guard.ArgumentNotNull(applyEditor, nameof(applyEditor));
            this.applyEditor = applyEditor;
            editors = new System.Collections.ObjectModel.Collection<T>();
        }
        void IEditorApplier<T>.Apply() {
            foreach (var e in editors)
                applyEditor(e);
        }
        void IEditorApplier<T>.Connect(T editor) {
            if (editors.Contains(editor))
                return;
            editors.Add(editor);
        }
        void IEditorApplier<T>.Destroy() {
            editors.Clear();
        }
    }
}
