// Stand-in for the POS printer library's code page list (library not in any registry).
namespace ACBrLib.Core.PosPrinter
{
    public enum PosPaginaCodigo
    {
        pcNone,
        pc437,
        pc850,
        pc860,
        pc1252
    }
}
