/*
 * Holds a product's pricing, tax, stock, lot and dimension fields, plus two relationships. A
 * produto can point to an origin produto through idProdutoOrigem and idProdutoOrigemNavigation,
 * and InverseidProdutoOrigemNavigation collects the products that point back to it. pedidoProduto
 * lists the order lines that use the product. The constructor creates both collections as empty
 * HashSets, so callers can add to them at once. No member computes prices, costs or stock, so
 * fields such as precoCalculado, custoCalculado and markup hold only what callers store, and
 * nothing keeps the key fields matched to the navigation properties.
 */
using System;
using System.Collections.Generic;

namespace pelvaRa.Models
{
    public class produto
    {
        public produto()
        {
            // Both sets use reference equality, because neither produto nor pedidoProduto
            // overrides Equals. The same object added twice appears once.
            InverseidProdutoOrigemNavigation = new HashSet<produto>();
            this.pedidoProduto = new HashSet<pedidoProduto>();
        }

        public int id { get; set; }
        public string descricao { get; set; }
        public string ncm { get; set; }
        public string cean { get; set; }
        public string extipi { get; set; }
        public string cfop { get; set; }
        public string ceantrib { get; set; }
        public string ucom { get; set; }
        public decimal? qcom { get; set; }
        public decimal? vuncom { get; set; }
        public string utrib { get; set; }
        public decimal? qtrib { get; set; }
        public decimal? vuntrib { get; set; }
        public string classeenquadramentoipi { get; set; }
        public string cnpjprod { get; set; }
        public string codigoenquadramento { get; set; }
        /// <summary>
        /// userid is a Guid? while the other keys are int?, so an unset userid is null rather than
        /// Guid.Empty.
        /// </summary>
        public Guid? userid { get; set; }
        public int? idEmitente { get; set; }
        public int? idGrupoFiscal { get; set; }
        public DateTime? dataCriacaoAlteracao { get; set; }
        public bool? idnBaixa { get; set; }
        public bool? idnRevenda { get; set; }
        public string refFabrica { get; set; }
        public int? idMarca { get; set; }
        public int? idGrupo { get; set; }
        public string infComplementar { get; set; }
        public decimal? perIcmsStRetCredito { get; set; }
        public bool? idnVeiculoNovo { get; set; }
        public int? idProdutoAnterior { get; set; }
        public string tipoItem { get; set; }
        public string codGenero { get; set; }
        public decimal? aliqIcmsOperacaoInterna { get; set; }
        public string codCombustivel { get; set; }
        public string codBaseCalcCredito { get; set; }
        public decimal? precoEntrada { get; set; }
        public bool? idnMedicamento { get; set; }
        public string tipoProducao { get; set; }
        public string codigoBarraEtiqueta { get; set; }
        public string indiceAliqIcmsCupomFiscal { get; set; }
        /// <summary>
        /// idnArredondamentoTruncamento and idnIncentivoFiscal are strings, not bool? like most idn
        /// fields, so a true or false test does not apply to them.
        /// </summary>
        public string idnArredondamentoTruncamento { get; set; }
        public bool? idnControlaEstoque { get; set; }
        public string codigoNotaFiscal { get; set; }
        public decimal? percLucro { get; set; }
        public bool? idnProdutoBalanca { get; set; }
        public string localizacao { get; set; }
        public bool? idnServico { get; set; }
        public string aplicacao { get; set; }
        public string codigoProdutoCupom { get; set; }
        public decimal? pesoProduto { get; set; }
        public DateTime? dataImpressaoEtiqueta { get; set; }
        public int? idServicoNFSe { get; set; }
        public string idnIncentivoFiscal { get; set; }
        public bool? idnGrade { get; set; }
        public decimal? precoCalculado { get; set; }
        public decimal? custoCalculado { get; set; }
        public DateTime? dataPrecoCalculado { get; set; }
        public DateTime? dataCustoCalculado { get; set; }
        public decimal? precoCalculoIcmsSt { get; set; }
        public int? idServicoOS { get; set; }
        public bool? idnConsignacao { get; set; }
        public int? idParceiroConsignacao { get; set; }
        public bool? idnVacina { get; set; }
        public string tipoPeriodicidadeVacina { get; set; }
        public int? periodicidadeVacina { get; set; }
        public int? qtdDosesVacina { get; set; }
        public int? indOrigemProduto { get; set; }
        public decimal? qtdEstoqueMinima { get; set; }
        /// <summary>
        /// imagem holds raw bytes with no size or format check here, and it starts null.
        /// </summary>
        public byte[] imagem { get; set; }
        public bool? idnProdutoNaoCompoemTotalNota { get; set; }
        public DateTime? dataUltimaAlteracao { get; set; }
        public int? idEstruturaPapel { get; set; }
        public int? idMaquinaProducaoProduto { get; set; }
        public bool? idnSincronizadoApp { get; set; }
        public int? idCodigoIBPT { get; set; }
        public int? larguraMM { get; set; }
        public int? comprimentoMM { get; set; }
        public int? idProdutoGenero { get; set; }
        public string codigoCest { get; set; }
        public int? idFornecedor { get; set; }
        public int? alturaMM { get; set; }
        public int? idProdutoOrigem { get; set; }
        public int? idProdutoClassificacaoOrigem { get; set; }
        public bool? idnPizza { get; set; }
        /// <summary>
        /// There are six separate vuncomPizza fields, one per letter suffix. The class does not
        /// pick among them by idnPizza or by any size value.
        /// </summary>
        public decimal? vuncomPizzaB { get; set; }
        public decimal? vuncomPizzaP { get; set; }
        public decimal? vuncomPizzaM { get; set; }
        public decimal? vuncomPizzaG { get; set; }
        public decimal? vuncomPizzaF { get; set; }
        public decimal? vuncomPizzaT { get; set; }
        public string observacoes { get; set; }
        public bool? idnKit { get; set; }
        public string descricaoANP { get; set; }
        public decimal? markup { get; set; }
        public string numeroLote { get; set; }
        public decimal? quantidadeLote { get; set; }
        public DateTime? dataFabricacaoProducaoLote { get; set; }
        public DateTime? dataValidadeLote { get; set; }
        public string codigoAgregacao { get; set; }
        public string codigoProdutoANVISA { get; set; }
        public decimal? precoMaximoConsumidor { get; set; }
        public decimal? pGLP { get; set; }
        public decimal? pGNn { get; set; }
        public decimal? pGNi { get; set; }
        public decimal? valorPartida { get; set; }
        public decimal? qTempGas { get; set; }
        public decimal? pMixGN { get; set; }
        public string codCODIF { get; set; }
        public string tipoMedida { get; set; }
        public string codigoBeneficioFiscal { get; set; }
        public decimal? pesoBrutoProduto { get; set; }
        public decimal? qtdEstoqueSelecao { get; set; }
        public decimal? precoSelecao { get; set; }
        /// <summary>
        /// custoSelecao is a string, although precoSelecao and qtdEstoqueSelecao beside it are
        /// decimal?, so any numeric use needs parsing by the caller.
        /// </summary>
        public string custoSelecao { get; set; }
        public decimal? qtdProdutoOrigem { get; set; }
        public string motivoIsencaoANVISA { get; set; }
        public bool? idnControlaLote { get; set; }
        public decimal? percPrecoMinimo { get; set; }
        public decimal? markupPrecoMinimo { get; set; }
        /// <summary>
        /// idnPropriedadePosseItem is an int?, not a bool?, so it can hold more than two states.
        /// </summary>
        public int? idnPropriedadePosseItem { get; set; }
        /// <summary>
        /// kwpInicial and kwpFinal are independent decimal? fields, and nothing here requires
        /// kwpInicial to be at most kwpFinal.
        /// </summary>
        public decimal? kwpInicial { get; set; }
        public decimal? kwpFinal { get; set; }
        public string codigoBarras { get; set; }
        public int? diasValidade { get; set; }
        public string idProdutoPlataforma { get; set; }
        public bool? idnSerializacaoEstoque { get; set; }
        public decimal? valorAcrescimo { get; set; }
        public int? idGrupoSerializacao { get; set; }
        public int? idTabelaNutricional { get; set; }
        public bool? idnGeradorFotovoltaico { get; set; }
        public bool? idnControlarEstoquePeloPedidoNoFaturamento { get; set; }
        public decimal? coeficienteVolume { get; set; }

        /// <summary>
        /// This is a self-reference: an origin produto may have its own origin, and nothing stops a
        /// chain from looping back. Code that walks idProdutoOrigemNavigation should guard against
        /// cycles.
        /// </summary>
        public virtual produto idProdutoOrigemNavigation { get; set; }
        /// <summary>
        /// Setting idProdutoOrigemNavigation on another produto does not add it to this collection,
        /// and adding to this collection does not set it. The caller or a mapping layer must update
        /// both sides.
        /// </summary>
        public virtual ICollection<produto> InverseidProdutoOrigemNavigation { get; set; }
        /// <summary>
        /// Holds the order lines that use this product. Adding a line here does not set that line's
        /// idProdutoNavigation or idProduto.
        /// </summary>
        public virtual ICollection<pedidoProduto> pedidoProduto { get; set; }
    }
}
