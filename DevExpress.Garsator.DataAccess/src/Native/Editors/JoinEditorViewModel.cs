/*
 * POCO view model for the join editor that copies the join type and add/remove permissions from
 * its JoinEditorView at construction and keeps an item collection filled through Initialize.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Xpo.DB;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    [POCOViewModel]
    public class JoinEditorViewModel {
        readonly JoinEditorView view;
        readonly ObservableCollection<JoinEditorItem> itemsSource;
        
        public static JoinEditorViewModel Create(JoinEditorView view) {
            return ViewModelSource.Create(() => new JoinEditorViewModel(view));
        }
        /// <summary>
        /// Values are copied once; later changes on the view are not reflected, and edits here are
        /// not written back by this class.
        /// </summary>
        protected JoinEditorViewModel(JoinEditorView view) {
            this.view = view;
            itemsSource = new ObservableCollection<JoinEditorItem>();
            JoinType = view.JoinType;
            AllowAddItems = view.AllowAddItems;
            AllowRemoveItems = view.AllowRemoveItems;
        }

        public JoinEditorView View { get { return view; } }

        public ObservableCollection<JoinEditorItem> ItemsSource { get { return itemsSource; } }

        public virtual JoinType JoinType { get; set; }

        public virtual bool AllowAddItems { get; set; }

        public virtual bool AllowRemoveItems { get; set; }

        /// <summary>
        /// Items are appended without clearing, so calling Initialize twice duplicates them; a null
        /// sequence throws.
        /// </summary>
        public void Initialize(IEnumerable<JoinEditorItem> items) {
            foreach (var item in items) {
                itemsSource.Add(item);
            }
        }
    }
}
