// Stand-in for the control suite's bar item click handler (absent framework).
namespace DevExpress.Garsator.Bars {
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
