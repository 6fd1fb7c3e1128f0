/*
 * Holds one line of a pedido: quantities, unit and total values, weights, dimensions and flags,
 * all stored as given. It links to its order by idPedido and idPedidoNavigation, and to its
 * product by idProduto and idProdutoNavigation. The class keeps neither pair in step and computes
 * no totals, so vprod, pesoTotal and totalCusto hold whatever the caller set.
 */
using System;

namespace pelvaRa.Models
{
    public class pedidoProduto
    {
        public int id { get; set; }
        public int? idPedido { get; set; }
        public int? idProduto { get; set; }
        /// <summary>
        /// descricao, ucom and nomeImpressoraQueImprimiu are non-nullable strings with no
        /// initializer, so on a new instance they are null, just like the string? fields.
        /// </summary>
        public string descricao { get; set; }
        public string ucom { get; set; }
        public decimal? qcom { get; set; }
        public decimal? vuncom { get; set; }
        public decimal? vprod { get; set; }
        public int? idProdutoClassificacao { get; set; }
        public int? sequenciaClassificacao { get; set; }
        public decimal? qtdFaturada { get; set; }
        public decimal? vDesc { get; set; }
        public decimal? percComissao { get; set; }
        public decimal? vComissao { get; set; }
        public bool? idnImpresso { get; set; }
        public string? observacoes { get; set; }
        public decimal? pesoProduto { get; set; }
        public decimal? pesoTotal { get; set; }
        public decimal? valorCusto { get; set; }
        public decimal? totalCusto { get; set; }
        public bool? idnCancelado { get; set; }
        public int? sequenciaItem { get; set; }
        public decimal? metrosQuadrados { get; set; }
        public decimal? pesoKg { get; set; }
        /// <summary>
        /// gramatura and the MM dimensions are int?, so they hold whole numbers only.
        /// metrosQuadrados and pesoKg are separate decimal? fields and are not derived from them
        /// here.
        /// </summary>
        public int? gramatura { get; set; }
        public int? larguraMM { get; set; }
        public int? comprimentoMM { get; set; }
        public decimal? vuncomM2 { get; set; }
        public DateTime? dataEntrega { get; set; }
        public int? idPedidoProdutoTara { get; set; }
        public bool? idnPizza { get; set; }
        public string? tamanhoPizza { get; set; }
        public DateTime? dataHora { get; set; }
        public int? idVendedor { get; set; }
        public bool? idnIncluidoApp { get; set; }
        public decimal? qtdProduzida { get; set; }
        public decimal? qtdVolumesProduzidos { get; set; }
        public decimal? qtdVolumesFaturados { get; set; }
        public int? alturaMM { get; set; }
        public string? tipoMedida { get; set; }
        public decimal? precoVendaMinimo { get; set; }
        public int? codigoApp { get; set; }
        public string nomeImpressoraQueImprimiu { get; set; }
        public decimal? valorAcrescimoUnit { get; set; }
        public int? idPedidoProdutoOrigemDuplicado { get; set; }
        public decimal? qtdSelecionadoPedidoProdutoOrigem { get; set; }
        public decimal? qtdPedidoOrigemDuplicado { get; set; }
        public string? numerosSerie { get; set; }
        public bool? idnRefeicaoLivre { get; set; }

        /// <summary>
        /// Both navigation references start null, because the class has no constructor that sets
        /// them.
        /// </summary>
        public virtual pedido idPedidoNavigation { get; set; }
        public virtual produto idProdutoNavigation { get; set; }
    }
}
