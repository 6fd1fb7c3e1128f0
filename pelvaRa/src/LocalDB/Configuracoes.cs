/*
 * The kiosk's settings, stored as rows of tbl_Configuracoes. ConfigWindow binds its screen to the
 * first row and saves it back. Funcoes.ObterStringConexaoVallaRel reads StringConexaoVallaRel from
 * that same first row, giving null when the table is empty.
 */
namespace pelvaRa.LocalDB
{
    /// <summary>
    /// The kiosk settings; the program reads the first row.
    /// </summary>
    public class Configuracoes
    {
        /// <summary>
        /// Zero means the row is not saved yet. ConfigWindow's Salvar then inserts it; otherwise it
        /// updates the existing row.
        /// </summary>
        public int Id { get; set; }

        public string EmpresaRazaoSocial { get; set; }
        public string EmpresaCNPJ { get; set; }
        public string SenhaGeral { get; set; }

        public string BalancaModelo { get; set; }
        public string BalancaPorta { get; set; }
        public string BalancaVelocidade { get; set; }
        public bool IdnComunicaPortaSerial { get; set; }
        /// <summary>
        /// Interval of the weight-reading timer. The comment in ConfigWindow gives 1000 as one
        /// second, so it counts milliseconds. A new row starts at 1000 so the interval is above
        /// zero.
        /// </summary>
        public int TempoIntervaloLePeso { get; set; }

        /// <summary>
        /// The settings screen offers "Direto" or "Impressora". ImprimirTicket sends to the POS
        /// printer in direct mode and otherwise to the printer named in ImpressoraNome.
        /// </summary>
        public string ModoImpressaoTicket { get; set; }
        /// <summary>
        /// Null or empty leaves PrintDialog on the default printer.
        /// </summary>
        public string ImpressoraNome { get; set; }
        public int? NumeroInicialComanda { get; set; }

        /// <summary>
        /// PrecoKg, PrecoLivre and ValorExtra1 to 4 are stored as decimal(18, 2), so they keep two
        /// decimal places.
        /// </summary>
        public decimal? PrecoKg { get; set; }
        public int? CodigoERPKg { get; set; }
        public decimal? PrecoLivre { get; set; }
        public string DescricaoLivre { get; set; }
        public int? CodigoERPLivre { get; set; }
        public bool IdnHabilitarRefeicaoLivreTela { get; set; }
        public bool IdnDesabilitaLivreAutomatico { get; set; }
        public bool IdnAbrirTelaDefinirQuantidadeLivres { get; set; }

        public bool IdnExibirExtra1 { get; set; }
        public string DescricaoExtra1 { get; set; }
        public decimal? ValorExtra1 { get; set; }
        public bool IdnPesarExtra1 { get; set; }
        public int? CodigoERPExtra1 { get; set; }

        public bool IdnExibirExtra2 { get; set; }
        public string DescricaoExtra2 { get; set; }
        public decimal? ValorExtra2 { get; set; }
        public bool IdnPesarExtra2 { get; set; }
        public int? CodigoERPExtra2 { get; set; }

        public bool IdnExibirExtra3 { get; set; }
        public string DescricaoExtra3 { get; set; }
        public decimal? ValorExtra3 { get; set; }
        public bool IdnPesarExtra3 { get; set; }
        public int? CodigoERPExtra3 { get; set; }

        public bool IdnExibirExtra4 { get; set; }
        public string DescricaoExtra4 { get; set; }
        public decimal? ValorExtra4 { get; set; }
        public bool IdnPesarExtra4 { get; set; }
        public int? CodigoERPExtra4 { get; set; }

        public bool IdnAbrirTelaMinimizada { get; set; }
        public bool IdnAbrirTelaPesagemAutomaticamente { get; set; }

        public bool IdnHabilitarGravacaoImagens { get; set; }
        public string NomeCamera { get; set; }

        public bool IdnHabilitarGravacaoLog { get; set; }
        public string CaminhoArquivoLog { get; set; }

        /// <summary>
        /// StringConexaoVallaRel is the back-office database's connection string, kept apart from
        /// the local database's connection_String setting.
        /// </summary>
        public bool IdnHabilitarIntegracao { get; set; }
        /// <summary>
        /// Connection string of the back-office database the day's tickets are sent to.
        /// </summary>
        public string StringConexaoVallaRel { get; set; }
    }
}
