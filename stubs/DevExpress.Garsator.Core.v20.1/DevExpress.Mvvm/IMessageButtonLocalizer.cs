// Stand-in for the control suite's message button localizer contract (absent framework).
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using System;

namespace DevExpress.Mvvm {
    public interface IMessageButtonLocalizer {
        string Localize(MessageResult button);
    }
}
