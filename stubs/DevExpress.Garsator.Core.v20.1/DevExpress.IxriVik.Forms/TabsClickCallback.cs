// Stand-in for the rich-text engine's tabs button callback (absent framework).
using DevExpress.Portable;
namespace DevExpress.IxriVik.Forms {
    public delegate PortableDialogResult TabsClickCallback(IFormOwner formOwner);
}
