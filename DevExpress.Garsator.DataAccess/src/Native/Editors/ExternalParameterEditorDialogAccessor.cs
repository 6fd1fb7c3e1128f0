/*
 * Dialog-service accessor for the external parameter editor; the base class receives the callback
 * that runs an action against an IDialogService.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Garsator.DataAccess.Native.Editors;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    class ExternalParameterEditorDialogAccessor : ServiceAccessorBase<IDialogService>, IExternalParameterEditorDialogAccessor {
        public ExternalParameterEditorDialogAccessor(Action<Action<IDialogService>> accessServiceAction) : base(accessServiceAction) { }
    }
}
