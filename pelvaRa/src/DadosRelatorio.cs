/*
 * Holds the daily report's counts, weights and amounts for each kind of sale.
 * Funcoes.ImprimirRelatorioVendas fills RelatorioVendas.frx from it by property name. A [name] or
 * [name:format] tag must match one of these properties exactly, including case, or it prints as
 * literal text.
 */
namespace pelvaRa
{
    /// <summary>
    /// The day's totals printed by the daily report: buffet by kilo, free meal and extras 1-4.
    /// </summary>
    public class DadosRelatorio
    {
        public int qtdBuffet { get; set; }
        public decimal pesoBuffet { get; set; }
        public decimal valorBuffet { get; set; }

        public int qtdLivre { get; set; }
        public decimal pesoLivre { get; set; }
        public decimal valorLivre { get; set; }

        /// <summary>
        /// dscExtraN carries the text printed for extra N. The four extra groups repeat the same
        /// qtd/peso/valor shape.
        /// </summary>
        public string dscExtra1 { get; set; }
        public int qtdExtra1 { get; set; }
        public decimal pesoExtra1 { get; set; }
        public decimal valorExtra1 { get; set; }

        public string dscExtra2 { get; set; }
        public int qtdExtra2 { get; set; }
        public decimal pesoExtra2 { get; set; }
        public decimal valorExtra2 { get; set; }

        public string dscExtra3 { get; set; }
        public int qtdExtra3 { get; set; }
        public decimal pesoExtra3 { get; set; }
        public decimal valorExtra3 { get; set; }

        public string dscExtra4 { get; set; }
        public int qtdExtra4 { get; set; }
        public decimal pesoExtra4 { get; set; }
        public decimal valorExtra4 { get; set; }
    }
}
