// Stand-in for the POS printer library's printer model list (library not in any registry).
namespace ACBrLib.Core.PosPrinter
{
    public enum ACBrPosPrinterModelo
    {
        Texto,
        EscPosEpson,
        EscBematech,
        EscDaruma
    }
}
