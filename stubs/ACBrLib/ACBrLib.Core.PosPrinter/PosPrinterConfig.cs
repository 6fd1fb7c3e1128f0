// Stand-in for the POS printer library's printer settings (library not in any registry): the values the settings screen edits.
namespace ACBrLib.Core.PosPrinter
{
    public class PosPrinterConfig
    {
        public ACBrPosPrinterModelo Modelo { get; set; }
        public string Porta { get; set; }
        public PosPaginaCodigo PaginaDeCodigo { get; set; }
        public int ColunasFonteNormal { get; set; }
        public int EspacoEntreLinhas { get; set; }
        public int LinhasEntreCupons { get; set; }
        public int LinhasBuffer { get; set; }
        public bool ControlePorta { get; set; }
        public bool CortaPapel { get; set; }
        public bool TraduzirTags { get; set; }
        public bool IgnorarTags { get; set; }
    }
}
