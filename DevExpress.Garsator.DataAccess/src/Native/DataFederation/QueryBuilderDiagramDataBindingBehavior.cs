/*
 * Controls the layout of diagrams bound to query builder data by placing newly generated table
 * containers itself instead of using the diagram's automatic layout. It keeps one layout record
 * per table object. On each custom-layout pass, tables without a stored position are placed in a
 * row to the right of every table that already has one. After items are generated the zoom is
 * reset, and the view scrolls to the origin only the first time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.DataAccess.Native.Async;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    public class QueryBuilderDiagramDataBindingBehavior : DiagramDataBindingBehavior {
        protected override void OnAttached() {
            base.OnAttached();
            // Subscribed here and removed in OnDetaching so the handler lives only while the
            // behavior is attached.
            CustomLayoutItems += OnCustomLayoutItems;
        }
        protected override void OnItemsGenerated(DiagramItemsGeneratedEventArgs e) {
            base.OnItemsGenerated(e);
            // Every regeneration resets the zoom to 100 percent.
            AssociatedObject.ZoomFactor = 1.0;
            if (!scrolledOnFirstTime) {
                AssociatedObject.ScrollToPoint(new Point(0, 0), HorizontalAlignment.Left, VerticalAlignment.Top);
                scrolledOnFirstTime = true;
            }
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            CustomLayoutItems -= OnCustomLayoutItems;
        }

        /// <summary>
        /// Keyed by table view-model instance and kept for the behavior's lifetime, so earlier
        /// placements feed the right-edge calculation of later passes.
        /// </summary>
        private Dictionary<QueryBuilderTable, TableMetaInfo> tableMeta = new Dictionary<QueryBuilderTable, TableMetaInfo>();
        bool scrolledOnFirstTime;

        void OnCustomLayoutItems(object sender, DiagramCustomLayoutItemsEventArgs e) {
            // The start X is 40 past the right edge of the furthest placed table. The union with a
            // single 0 keeps Max from throwing on an empty sequence. With no placed tables the
            // start is (40, 40); with one table at X=40 and width 150 it is (230, 40).
            var layoutPos = new PointFloat(
                ((IEnumerable<DiagramItem>)e.Items).Select(x => x.DataContext as QueryBuilderTable)
                    .Where(x => x != null && tableMeta.ContainsKey(x))
                    .Select(x => tableMeta[x])
                    .Where(meta => meta != null && !meta.IsEmpty)
                    .Select(meta => meta.Pos.X + meta.Size.Width)
                    .Union(new float[1])
                    .Max() + 40,
                40);
            foreach(var item in e.Items) {
                QueryBuilderTable table = item.DataContext as QueryBuilderTable;
                if(table != null) {
                    QueryBuilderTableDiagramContainer container = (QueryBuilderTableDiagramContainer)item;
                    TableMetaInfo meta;
                    tableMeta.TryGetValue(table, out meta);
                    meta = meta ?? new TableMetaInfo();
                    // Only tables with an empty record are positioned. A container whose record is
                    // not empty keeps its current position.
                    if(meta.IsEmpty) {
                        meta.Size = new System.Drawing.SizeF(150, 0);
                        meta.Pos = layoutPos;
                        // A step of 190 is the 150 table width plus a 40 gap, so new tables sit at
                        // X = 40, 230, 420 and so on.
                        layoutPos.Offset(190, 0);
                        container.Position = new Point(meta.Pos.X, meta.Pos.Y);
                        container.Width = meta.Size.Width;
                    }
                    tableMeta[table] = meta;
                }
            }
            // Marking the event handled means the diagram applies no layout of its own to these
            // items.
            e.Handled = true;
        }
        protected override Action<IDiagramControl, IEnumerable<IDiagramItem>> GetApplyLayoutMethod() {
            // Returns an action that does nothing, so no layout method changes the positions
            // chosen above.
            return (diagram, items) => {};
        }
    }
}
