/*
 * Diagram container for a query builder table whose DataContext is a QueryBuilderTableBase. Its
 * controller allows deletion unconditionally and computes padding as if there were no header. When
 * the in-place editor closes, the new text is written to the table's underlying item name. If that
 * assignment throws, the message is shown as a warning; otherwise DisplayName is announced as
 * changed.
 */
using DevExpress.Diagram.Core;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Garsator.Diagram;
using System;
using DevExpress.DataAccess.UI.Localization;
using static DevExpress.Mvvm.Native.MayBe;

namespace DevExpress.Garsator.DataAccess.Native.QueryBuilder {
    public abstract class QueryBuilderTableDiagramContainerBase : DiagramContainer {
        #region inner classes
        protected class QueryBuilderTableDiagramContainerController : DiagramContainerController {
            public QueryBuilderTableDiagramContainerController(QueryBuilderTableDiagramContainerBase item) : base(item) {
            }
            internal override bool CanDeleteCore() {
                return true;
            }
            internal override DevExpress.Diagram.Core.InteractiveLayout.IActualPaddingInfo CalculateActualPadding(System.Windows.Size itemSize, string header) {
                // Passing null instead of the header sizes the padding as though the container had
                // no header text.
                return base.CalculateActualPadding(itemSize, null);
            }
        }
        #endregion inner classes
        public QueryBuilderTableBase Table { get { return DataContext as QueryBuilderTableBase; } }
        protected override DiagramContainerController CreateContainerController() {
            return new QueryBuilderTableDiagramContainerController(this);
        }
        protected override void OnClosedEditor(DiagramClosedEditorEventArgs e) {
            base.OnClosedEditor(e);
            (DataContext as QueryBuilderTableBase).Do(table =>
            {
                try {
                    table.TableItemData.Name = e.NewValue;
                }
                catch(Exception ex)
                {
                    var service = GetMessageBoxAccessor();
                    if(service != null)
                    {
                        service.DoWithService(dialog => dialog.ShowMessage(ex.Message,
                            DataAccessUIStringId.CaptionQueryWarning.GetString(),
                            MessageButton.OK, MessageIcon.Warning));
                    }
                    // Returning here skips the DisplayName notification, so bindings are not told
                    // about a rename that failed.
                    return;
                }
                // Refreshes DisplayName bindings, which by default read the new Name through the
                // wrapped item.
                table.RaisePropertyChanged(x => x.DisplayName);
            });
        }
        protected abstract IMessageBoxAccessor GetMessageBoxAccessor();
    }
}
