/*
 * Builds localized OK and Cancel dialog commands and attaches the given callbacks to them, each as
 * a command taking CancelEventArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Garsator.DataAccess.DataSourceWizard.Native;
namespace DevExpress.Garsator.DataAccess.Native {
    public class OkCancelCommandManager : IOkCancelCommandManager {
        public IEnumerable<UICommand> GenerateCommands(Action<CancelEventArgs> okCallback,
            Action<CancelEventArgs> cancelCallback) {
            var commands = UICommand.GenerateFromMessageButton(MessageButton.OKCancel,
                new DataAccessMessageButtonLocalizer());
            // A null callback leaves that command exactly as generated.
            if(okCallback != null) {
                // Single throws unless exactly one generated command has this id.
                var okCommand = commands.Single(x => Equals(x.Id, MessageResult.OK));
                okCommand.Command = new DelegateCommand<CancelEventArgs>(okCallback);
            }
            if (cancelCallback != null)
            {
                var cancelCommand = commands.Single(x => Equals(x.Id, MessageResult.Cancel));
                cancelCommand.Command = new DelegateCommand<CancelEventArgs>(cancelCallback);
            }
            return commands;
        }
    }
}
