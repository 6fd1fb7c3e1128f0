/*
 * Dialog-service accessor for the join editor, built on the shared base class.
 */
using System;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    class JoinEditorDialogAccessor : ServiceAccessorBase<IDialogService>, IJoinEditorDialogAccessor {
        public JoinEditorDialogAccessor(Action<Action<IDialogService>> accessServiceAction) : base(accessServiceAction) { }
    }
}
