/*
 * Data of one printed ticket. ImprimirTicket fills Comanda.frx from these properties by name, so
 * renaming one breaks its template tag. In direct mode it also prints codigoBarrasProduto as an
 * EAN-13 after the text.
 */
using System;

namespace pelvaRa.ICMS.Classes
{
    /// <summary>
    /// The data printed on a ticket.
    /// </summary>
    public class Comanda
    {
        public int numero { get; set; }
        public string numeroCodigoBarras { get; set; }
        public DateTime dataHora { get; set; }
        public decimal peso { get; set; }
        public decimal preco { get; set; }
        public decimal total { get; set; }
        public int quantidade { get; set; }
        public string dscQuantidade { get; set; }
        public string dscBuffetLivre { get; set; }
        public string nomeEmpresa { get; set; }
        public string cnpjEmpresa { get; set; }
        public string codigoBarrasProduto { get; set; }
    }
}
