/*
 * Dialog-service accessor for the expression editor; the base class is given the callback that
 * runs an action against an IDialogService.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Garsator.DataAccess.Native.Editors;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    class ExpressionEditorDialogAccessor : ServiceAccessorBase<IDialogService>, IExpressionEditorDialogAccessor {
        public ExpressionEditorDialogAccessor(Action<Action<IDialogService>> accessServiceAction) : base(accessServiceAction) { }
    }
}
