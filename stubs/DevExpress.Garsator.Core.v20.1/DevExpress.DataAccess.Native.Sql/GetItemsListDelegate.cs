// Stand-in for the control suite's get items list delegate (absent framework).
using System;

namespace DevExpress.DataAccess.Native.Sql {
    public delegate void GetItemsListDelegate(object sender, EventArgs e);
}
