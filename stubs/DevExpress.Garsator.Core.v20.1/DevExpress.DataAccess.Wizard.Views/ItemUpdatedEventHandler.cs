// Stand-in for the control suite's item updated event handler (absent framework).
using System;

namespace DevExpress.DataAccess.Wizard.Views {
    public delegate void ItemUpdatedEventHandler(object sender, EventArgs e);
}
