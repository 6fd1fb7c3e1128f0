using System;

namespace pelvaRa.LocalDB
{
    /// <summary>
    /// One ticket sold at the kiosk, with the state of its sync to the back-office database.
    /// </summary>
    public class Comandas
    {
        public int Id { get; set; }
        public int Numero { get; set; }
        public DateTime DataHora { get; set; }
        public decimal Peso { get; set; }
        public decimal Preco { get; set; }
        public decimal Total { get; set; }
        public decimal? Quantidade { get; set; }
        public bool IdnRefeicaoLivre { get; set; }
        public string DescricaoExtra { get; set; }
        /// <summary>
        /// "EXTRA n" for extras, null for kilo and free tickets.
        /// </summary>
        public string OpcaoExtra { get; set; }
        public bool IdnCancelado { get; set; }
        /// <summary>
        /// Null: not sent yet; false: the last attempt failed; true: sent.
        /// </summary>
        public bool? IdnSincronizado { get; set; }
        public bool? IdnSincronizadoCancelamento { get; set; }
        public int QtdTentativasSincronizacao { get; set; }
        public DateTime? DataHoraTentativaSincronizacao { get; set; }
        public string DadosSincronizacao { get; set; }
    }
}
