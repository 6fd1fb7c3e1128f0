/*
 * Describes a master-detail relation editor view model that exposes relation groups, applies with
 * cancelable event arguments, and closes.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.DataAccess.Native.Sql.MasterDetail;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public interface IMasterDetailEditorViewModel : IMasterDetailView {
        void Apply(CancelEventArgs e);
        void Close();
        ObservableCollection<RelationGroup> RelationGroups { get; }
    }
}
