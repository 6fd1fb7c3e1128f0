// Stand-in for the control suite's common dialog contract (absent framework).
using System;
using DevExpress.Utils.CommonDialogs.Internal;
namespace DevExpress.Utils.CommonDialogs {
    public interface ICommonDialog {
        event EventHandler HelpRequest;
        DialogResult ShowDialog();
        DialogResult ShowDialog(object ownerWindow);
    }
}
