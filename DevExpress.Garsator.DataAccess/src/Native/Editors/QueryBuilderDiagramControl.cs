/*
 * Provides the WPF diagram surface of a query builder. The diagram control builds context menus
 * for a selected table, relation connector or column set, and routes drag, drop and delete
 * gestures to commands on its View. Connector actions look up column ids in the View's
 * QueryBuilderViewModel.Selection to get table and column names before calling EditRelation or
 * RemoveRelation. A template selector, a null-to-placeholder display-name converter and its markup
 * extension support the item visuals. Table containers write their bounds back into table item
 * data once AllowChangePositionInSelectionItemData has been called, and reach the View through
 * GetDiagram for the message box accessor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Diagram.Native;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.Garsator.DataAccess.QueryBuilder;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class QueryBuilderDiagramControl : QueryBuilderDiagramControlBase {
        public static readonly DependencyProperty ViewProperty;

        /// <summary>
        /// Registers ViewProperty with a null default, so the View can be null until it is bound;
        /// several members below check for that.
        /// </summary>
        static QueryBuilderDiagramControl() {
            DependencyPropertyRegistrator<QueryBuilderDiagramControl>.New()
                .Register(d => d.View, out ViewProperty, default(DiagramQueryBuilderView));
        }

        public DiagramQueryBuilderView View {
            get { return (DiagramQueryBuilderView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }
        /// <summary>
        /// Returns null instead of a list of actions, so this control adds no context toolbar
        /// items.
        /// </summary>
        protected override IEnumerable<IBarManagerControllerAction> CreateContextToolBar() {
            return null;
        }
        /// <summary>
        /// Lazy iterator that returns at most one set of items: a table, a connector or a column
        /// selection, checked in that order, each branch ending in yield break. With no View or any
        /// other selection the menu is empty.
        /// </summary>
        protected override IEnumerable<IBarManagerControllerAction> CreateContextMenu() {
            if(View == null)
                yield break;
            var primaryColumn = PrimarySelection as QueryBuilderTableDiagramContainer;
            if(primaryColumn != null) {
                // The cast assumes a table container's DataContext is a QueryBuilderTable; any
                // other object throws InvalidCastException while the menu is enumerated.
                var tableItem = (QueryBuilderTable)primaryColumn.DataContext;
                yield return new BarButtonItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.TablesWindowMenu_TableAlias),
                    Command = View.RenameTableCommand,
                    CommandParameter = tableItem.Name,
                };
                yield return new BarButtonItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.TablesWindowMenu_RemoveTable),
                    Command = View.RemoveTableCommand,
                    CommandParameter = tableItem.Name,
                };
                yield break;
            }
            var primaryConnector = PrimarySelection as QueryBuilderDiagramConnector;
            if(primaryConnector != null) {
                var conn = (Connection)primaryConnector.DataContext;
                var parentColumn = (QueryBuilderColumn)conn.From;
                var nestedColumn = (QueryBuilderColumn)conn.To;
                // Single throws unless exactly one Selection node has the column's parent id. The
                // names are read now and captured, so the commands act on the names shown when the
                // menu was built.
                var parentTableName =
                    View.QueryBuilderViewModel.Selection.Single(x => x.Id == parentColumn.Parent).Name;
                string parentColumnName = parentColumn.Name;
                var nestedTableName =
                    View.QueryBuilderViewModel.Selection.Single(x => x.Id == nestedColumn.Parent).Name;
                string nestedColumnName = nestedColumn.Name;
                yield return new BarCheckItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.QueryEditor_JoinCaptionText),
                    Command = DelegateCommandFactory.Create(() => View.EditRelation(parentTableName, parentColumnName, nestedTableName, nestedColumnName))
                };
                yield return new BarCheckItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.RemoveRelationMenuTitle),
                    Command = DelegateCommandFactory.Create(() => View.RemoveRelation(parentTableName, parentColumnName, nestedTableName, nestedColumnName))
                };
                yield break;
            }
            if(!(PrimarySelection is QueryBuilderColumnDiagramItem))
                yield break;
            // Every selected item must carry a QueryBuilderColumn DataContext, or the cast fails.
            // The Select is lazy and runs again for ids and for Any.
            var columns = SelectedItems.Select(x => (QueryBuilderColumn)x.DataContext);
            var primaryItem = (QueryBuilderColumn)PrimarySelection.DataContext;
            // The commands act on all selected ids, but check states come only from the primary
            // item. For example, with three columns selected and SortedAsc set on the primary one,
            // Ascending shows checked and its command receives three ids.
            var ids = columns.Select(x => x.Id).ToArray();
            // If any selected column has no name, the whole menu is dropped, even though ids were
            // already collected.
            if(columns.Any(x => string.IsNullOrEmpty(x.Name))) yield break;
            var selectItem = new BarButtonItem {
                Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.TablesWindowMenu_AddSelectedColumn),
                Command = View.SelectItemsCommand,
                CommandParameter = ids,
            };
            // Negated binding on the primary item's Selected, so Add shows only for an unselected
            // column. It pairs with the Remove binding below, and exactly one of the two is
            // visible at a time.
            BindingOperations.SetBinding(selectItem, BarItem.IsVisibleProperty, new Binding("Selected") {
                Source = primaryItem,
                Converter = new BooleanNegationConverter()
            });
            yield return selectItem;
            var deselectItem = new BarButtonItem {
                Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.TablesWindowMenu_RemoveSelectedColumn),
                Command = View.DeselectItemsCommand,
                CommandParameter = ids,
            };
            BindingOperations.SetBinding(deselectItem, BarItem.IsVisibleProperty, new Binding("Selected") {
                Source = primaryItem
            });
            yield return deselectItem;
            yield return new BarCheckItem {
                Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.TablesWindowMenu_SortingPosAsc),
                Command = View.ChangeSortedAscCommand,
                CommandParameter = ids,
                IsChecked = primaryItem.SortedAsc,
                Glyph = DXImageHelper.GetImageSource("SortAsc", ImageSize.Size16x16, ImageType.Colored),
            };
            yield return new BarCheckItem {
                Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.TablesWindowMenu_SortingPosDesc),
                Command = View.ChangeSortedDescCommand,
                CommandParameter = ids,
                IsChecked = primaryItem.SortedDesc,
                Glyph = DXImageHelper.GetImageSource("SortDesc", ImageSize.Size16x16, ImageType.Colored),
            };
            yield return new BarCheckItem {
                Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.TablesWindowMenu_GroupByColumn),
                Command = View.ChangeGroupedByCommand,
                CommandParameter = ids,
                IsChecked = primaryItem.GroupedBy,
                Glyph = new DXImageExtension() {
                    Image = (DXImageInfo)new DXImageConverter().ConvertFromInvariantString(@"Group_16x16.png"),
                }.ProvideValue(null) as ImageSource,
            };
        }
        /// <summary>
        /// A drag of a single table container that ends uncanceled with DragDropEffects.None counts
        /// as dropping the table outside the diagram, and the table is removed. The cursor override
        /// is cleared first, and View.Do skips the removal when View is null.
        /// </summary>
        protected override void OnCustomItemDragResult(DiagramCustomItemDragResultEventArgs e) {
            base.OnCustomItemDragResult(e);
            if (!e.Canceled
                && e.Result == DragDropEffects.None
                && e.Items.Count == 1
                && e.Items.Single() is QueryBuilderTableDiagramContainer) {
                    Mouse.OverrideCursor = null;
                    var tableItem = (QueryBuilderTableDiagramContainer)e.Items.Single();
                    View.Do(x => {
                        x.RemoveTableCommand.Execute(tableItem.Table.Name);
                    });
            }
        }
        protected override void OnPreviewDrop(DragEventArgs e) {
            base.OnPreviewDrop(e);
            // GetData returns null when the drop carries no TableDataItem, so other drops fall
            // through untouched.
            var availableItemData = (TableDataItem)e.Data.GetData(typeof(TableDataItem));
            if(availableItemData != null) {
                // Marking the event handled stops further drop processing once the table has been
                // added by name.
                e.Handled = true;
                View.Do(x => x.AddSelectedItemCommand.Execute(availableItemData.OriginalValue.Name));
            }
        }
        protected override void DeleteItem() {
            if(View == null) return;
            // Relies on CanDeleteItem having confirmed exactly one selected item; Single throws
            // otherwise.
            var primarySelection = SelectedItems.Single();
            var table = primarySelection as QueryBuilderTableDiagramContainer;
            if(table != null) {
                var tableItem = (QueryBuilderTable)table.DataContext;
                View.RemoveTableCommand.Execute(tableItem.Name);
            }
            else {
                (primarySelection as QueryBuilderDiagramConnector).Do(connector => {
                    var nodes = View.QueryBuilderViewModel.Selection;
                    var parentColumnItem = nodes.FindNode(connector.DataItem.From);
                    var parentTableItem = nodes.FindNode(parentColumnItem.Parent);
                    var nestedColumnItem = nodes.FindNode(connector.DataItem.To);
                    var nestedTableItem = nodes.FindNode(nestedColumnItem.Parent);
                    View.RemoveRelation(parentTableItem.Name, parentColumnItem.Name, nestedTableItem.Name, nestedColumnItem.Name);
                });
            }
        }
        /// <summary>
        /// Only a single table or connector can be deleted, and only with a View set; columns and
        /// multi-selections are refused.
        /// </summary>
        protected override bool CanDeleteItem() {
            return View != null && SelectedItems.Count == 1 &&
                   (SelectedItems.Single() is QueryBuilderTableDiagramContainer ||
                    SelectedItems.Single() is QueryBuilderDiagramConnector);
        }
    }
    public class QueryBuilderDiagramViewDataTemplateSelector : DataTemplateSelector {
        public DataTemplate TableTemplate { get; set; }
        public DataTemplate ColumnTemplate { get; set; }
        /// <summary>
        /// Anything that is not a QueryBuilderTableBase, including null, gets ColumnTemplate.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            if(item is QueryBuilderTableBase) return TableTemplate;
            return ColumnTemplate;
        }
    }
    public class QueryBuilderSelectionDisplayNameConverter : IValueConverter {
        #region Implementation of IValueConverter
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // A null value becomes the localized undefined placeholder; any other value passes
            // through unchanged, and ConvertBack is the identity.
            return value ?? DataAccessLocalizer.GetString(DataAccessStringId.ResultMaskUndefinedValue);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return value;
        }
        #endregion
    }
    public class QueryBuilderSelectionDisplayNameConverterExtension : MarkupExtension {
        #region Overrides of MarkupExtension
        /// <summary>
        /// Returns a new converter on each use, so XAML can use the converter inline without a
        /// resource.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return new QueryBuilderSelectionDisplayNameConverter();
        }
        #endregion
    }
    public class QueryBuilderTableDiagramContainer :
        QueryBuilderTableDiagramContainerBase {
        public QueryBuilderDiagramControl GetDiagram() {
            // Casts the base result; a diagram of another type throws, while null stays null for
            // the With chain below.
            return (QueryBuilderDiagramControl)base.GetDiagram();
        }

        /// <summary>
        /// Starts false and nothing shown resets it, so once enabled, bounds changes keep writing
        /// to TableItemData.
        /// </summary>
        bool allowChangeInSelectionItemData;

        internal void AllowChangePositionInSelectionItemData() {
            allowChangeInSelectionItemData = true;
        }

        /// <summary>
        /// Copies the new bounds as floats into TableItemData. For example, position (120.5, 40)
        /// and size (200, 150) become PointFloat(120.5f, 40f) and SizeF(200f, 150f). A missing or
        /// non-table DataContext gives null, and nothing is written.
        /// </summary>
        protected override void OnBoundsChanged(DiagramItemBoundsChangedEventArgs e) {
            base.OnBoundsChanged(e);
            var par = (DataContext as QueryBuilderTable).With(x => x.TableItemData);
            if (allowChangeInSelectionItemData && par != null) {
                par.Position = new PointFloat(Convert.ToSingle(e.NewPosition.X), Convert.ToSingle(e.NewPosition.Y));
                par.Size = new System.Drawing.SizeF(Convert.ToSingle(e.NewSize.Width), Convert.ToSingle(e.NewSize.Height));
            }
        }

        protected override IMessageBoxAccessor GetMessageBoxAccessor() {
            // Each With returns null when its input is null, so a missing diagram, View or
            // QueryBuilderUI yields a null accessor.
            return GetDiagram().With(x => x.View).With(x => x.QueryBuilderUI).With(x => x.MessageBoxAccessor);
        }
    }
}
