/*
 * Diagram-style master-detail relation editor: queries are shown as tables and each key-column
 * pair of a valid relation as a connector. When a view model with a presenter arrives, every
 * object name from the presenter becomes a MasterDetailQuery with its columns, and tables with no
 * stored layout are lined up in a row to the right of the laid-out ones. Connectors and
 * InvalidRelations are then synced with the presenter, and again on each presenter DataChanged.
 * The two commands only forward to the presenter; connectors change only through that sync.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.Sql;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class DiagramMasterDetailEditorView : MasterDetailEditorViewBase {
        /// <summary>
        /// Read-only dependency properties: the keys stay private so only this class can replace
        /// the collections, which the constructor creates once.
        /// </summary>
        public static readonly DependencyProperty QueriesProperty;
        static readonly DependencyPropertyKey QueriesPropertyKey;

        public static readonly DependencyProperty ConnectorsProperty;
        static readonly DependencyPropertyKey ConnectorsPropertyKey;

        readonly ICommand<ConditionInfo> addConditionCommand;
        readonly ICommand removeInvalidRelationsCommand;
        
        static DiagramMasterDetailEditorView() {
            DependencyPropertyRegistrator<DiagramMasterDetailEditorView>.New()
                .RegisterReadOnly(d => d.Queries, out QueriesPropertyKey, out QueriesProperty, default(ObservableCollection<MasterDetailQuery>))
                .RegisterReadOnly(d => d.Connectors, out ConnectorsPropertyKey, out ConnectorsProperty, default(ObservableCollection<ConnectorInfo>))
                .OverrideDefaultStyleKey();
        }

        public DiagramMasterDetailEditorView() { 
            Queries = new ObservableCollection<MasterDetailQuery>(); 
            InvalidRelations = new ObservableCollection<MasterDetailInfo>();
            Connectors = new ObservableCollection<ConnectorInfo>();

            addConditionCommand = DelegateCommandFactory.Create<ConditionInfo>(AddCondition);
            removeInvalidRelationsCommand = DelegateCommandFactory.Create(RemoveInvalidRelations);
        }

        public ICommand<ConditionInfo> AddConditionCommand { get { return addConditionCommand; } }

        public ICommand RemoveInvalidRelationsCommand { get { return removeInvalidRelationsCommand; } }

        /// <summary>
        /// Null when ViewModel is null or is not a MasterDetailViewModel, because the cast uses as.
        /// </summary>
        internal MasterDetailPresenter Presenter { get { return (ViewModel as MasterDetailViewModel).With(x => x.Presenter); } }

        public ObservableCollection<MasterDetailQuery> Queries { get { return (ObservableCollection<MasterDetailQuery>)GetValue(QueriesProperty); } private set { SetValue(QueriesPropertyKey, value); } }

        public ObservableCollection<ConnectorInfo> Connectors { get { return (ObservableCollection<ConnectorInfo>)GetValue(ConnectorsProperty); } private set { SetValue(ConnectorsPropertyKey, value); } }
        
        protected override void OnViewModelChanged() {
            base.OnViewModelChanged();
            if (ViewModel == null || Presenter == null) {
                return;
            }
            // Only connectors and invalid relations are refreshed on data changes; the Queries
            // list is built once here.
            Presenter.DataChanged += (s, e) => UpdateConnectrs();
            // X starts 20 past the rightmost edge (Pos.X + Width) of the laid-out tables. Union
            // with a one-element array of 0 keeps Max from failing when none exist, giving X = 20.
            // Example: tables at X 10 width 100 and X 200 width 150 give max 350, so new tables
            // start at (370, 20).
            var lastTablePos = new PointFloat(Presenter.Queries.Values.Select(q => q.Meta).Where(meta => meta != null && !meta.IsEmpty).Select(meta => meta.Pos.X + meta.Size.Width).Union(new float[1]).Max() + 20, 20);
            foreach (var name in Presenter.ObjectNames) {
                SqlQuery query;
                // TryGetValue leaves query null for a name without a SqlQuery; a new TableMetaInfo
                // is then used.
                Presenter.Queries.TryGetValue(name.Key, out query);
                var meta = query?.Meta ?? new TableMetaInfo();
                // Each table without layout gets width 100 and is placed at the cursor, which then
                // moves 120 right, leaving 20 between tables: 370, 490, 610. The layout is written
                // back only when a SqlQuery exists to keep it.
                if (meta.IsEmpty) {
                    meta.Size = new System.Drawing.SizeF(100, 0);
                    meta.Pos = lastTablePos;
                    lastTablePos.Offset(120, 0);
                    if(query != null) {
                        query.Meta = meta;
                    }
                }
                var q = new MasterDetailQuery(name.Key, meta);
                foreach (var column in name.Value) {
                    q.Columns.Add(new MasterDetailColumn(q, column));
                }
                Queries.Add(q);
            }
            UpdateConnectrs();
        }

        /// <summary>
        /// Each valid relation is flattened into one ConnectorInfo per key-column pair, so a
        /// relation with two pairs gives two connectors sharing its name. The sync adds missing and
        /// removes stale connectors by value equality instead of rebuilding, so unchanged items
        /// stay the same instances in the bound collection.
        /// </summary>
        void UpdateConnectrs() {
            var actual = Presenter.ValidRelations.SelectMany(detail => detail.KeyColumns, (d, c) => new ConnectorInfo(d.Name, d.MasterQueryName, c.ParentKeyColumn, d.DetailQueryName, c.NestedKeyColumn)).ToArray();
            foreach (var info in actual) {
                if (!Connectors.Any(x => x.Equals(info))) {
                    Connectors.Add(info);    
                }
            }
            // Iterating a snapshot is needed, since removing from an ObservableCollection inside
            // its own foreach throws.
            foreach (var info in Connectors.ToArray()) {
                if (!actual.Any(x => x.Equals(info))) {
                    Connectors.Remove(info);
                }
            }
            // Invalid relations are replaced wholesale, not diffed.
            InvalidRelations.Clear();
            foreach (var item in Presenter.InvalidRelations) {
                InvalidRelations.Add(item);
            }
        }

        void AddCondition(ConditionInfo info) {
            // The view model's ShowWarning is passed so the presenter can report a rejected
            // condition.
            var view = ViewModel;
            ((MasterDetailViewModel)ViewModel).Presenter.AddCondition(info.MasterQuery, info.MasterColumn, info.DetailQuery, info.DetailColumn, view.ShowWarning);
        }

        void RemoveInvalidRelations() {
            ((MasterDetailViewModel)ViewModel).Presenter.EditInvalidRelations();
        }
    }
}
