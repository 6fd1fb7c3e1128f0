/*
 * Builds UI commands from an OK callback and a Cancel callback, each taking cancelable event
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess.Native {
    public interface IOkCancelCommandManager {
        IEnumerable<UICommand> GenerateCommands(Action<CancelEventArgs> okCallback, Action<CancelEventArgs> cancelCallback);
    }
}
