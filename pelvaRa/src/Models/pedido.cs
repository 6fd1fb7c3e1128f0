/*
 * Holds an order row as mostly nullable scalar fields, plus a pedidoProduto collection of its line
 * items. The constructor fills that collection with an empty HashSet, so code can add items to a
 * new pedido without a null check. Each pedidoProduto points back through idPedido and
 * idPedidoNavigation, but nothing here keeps both sides, or the money totals, in step with the
 * items.
 */
using System;
using System.Collections.Generic;

namespace pelvaRa.Models
{
    public class pedido
    {
        public pedido()
        {
            // The HashSet has no comparer, and pedidoProduto does not override Equals, so
            // duplicates are judged by reference. Adding the same instance twice keeps one copy,
            // while two separate objects with equal fields are both kept.
            this.pedidoProduto = new HashSet<pedidoProduto>();
        }

        /// <summary>
        /// id is the only value-type field that is not nullable. Every other key, amount and flag
        /// starts as null on a new instance, not 0 or false.
        /// </summary>
        public int id { get; set; }
        public int? numeroPedido { get; set; }
        public int? idEmitente { get; set; }
        public int? idParceiro { get; set; }
        public int? idParceiroVendedor { get; set; }
        public DateTime? dataPedido { get; set; }
        public DateTime? dataEntrega { get; set; }
        public int? idCondicao { get; set; }
        public int? idForma { get; set; }
        public int? idOperacao { get; set; }
        public int? tipoPedido { get; set; }
        public int? prazoMedioDias { get; set; }
        public string? numeroDocumento { get; set; }
        public bool? idnFaturado { get; set; }
        public bool? idnCancelado { get; set; }
        public string? observacao { get; set; }
        public string? numeroMesa { get; set; }
        public bool? idnProducao { get; set; }
        public bool? idnPreVendaComanda { get; set; }
        public string? referencia { get; set; }
        public decimal? vFrete { get; set; }
        public DateTime? dataUltimaAlteracao { get; set; }
        public int? idOperador { get; set; }
        public bool? idnSincronizadoApp { get; set; }
        public decimal? taraBalanca { get; set; }
        public bool? idnPedidoDelivery { get; set; }
        public int? idEnderecoEntrega { get; set; }
        public int? idRepresentante { get; set; }
        public bool? comandaEmFechamento { get; set; }
        public bool? idnExpedicao { get; set; }
        public string? plataforma { get; set; }
        public string? shipment_Id { get; set; }
        public string? numeroPedidoEcommerce { get; set; }
        public bool? idnAvisoExibido { get; set; }
        public int? idTransportadora { get; set; }
        public int? tipoFrete { get; set; }
        public int? idParceiroRegiao { get; set; }
        public string? observacaoPedido { get; set; }
        public int? codigoApp { get; set; }
        /// <summary>
        /// valorPedido, valorDesconto, valorComissao and pesoProdutos are stored values, not
        /// computed from pedidoProduto, so changing the items leaves them as they were.
        /// </summary>
        public decimal? valorPedido { get; set; }
        public decimal? valorDesconto { get; set; }
        public decimal? valorComissao { get; set; }
        public decimal? pesoProdutos { get; set; }
        public int? idParceiroGarcom { get; set; }
        public bool? idnTriangulacao { get; set; }
        public string? tipoPedidoEntrega { get; set; }
        public DateTime? dataPrevisaoEntrega { get; set; }
        public DateTime? dataVencimentoFatura { get; set; }
        public DateTime? dataChegada { get; set; }
        public int? qtdPalletsInteiro { get; set; }
        public int? qtdPalletsMeios60 { get; set; }
        public int? qtdPalletsCortado80 { get; set; }
        public string? numeroSerieGerador { get; set; }
        public bool? idnComandaBloqueada { get; set; }
        public decimal? AreaPallets { get; set; }
        public int? idPedidoOrigemDuplicado { get; set; }
        public int? sequenciaPedidoDuplicado { get; set; }
        public decimal? qtdVolumes { get; set; }
        public bool? idnIgnorarEstoque { get; set; }

        /// <summary>
        /// Virtual, so a derived type can override it. Assigning null through the setter removes
        /// the constructor's promise of a non-null collection.
        /// </summary>
        public virtual ICollection<pedidoProduto> pedidoProduto { get; set; }
    }
}
