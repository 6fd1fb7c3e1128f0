/*
 * Maps five entity classes onto SQL Server tables through Entity Framework Core, fixing column
 * types, lengths, varchar instead of nvarchar storage, composite indexes, keys and foreign keys. A
 * caller either passes options, for example from dependency injection, or uses the empty
 * constructor, in which case OnConfiguring falls back to a SQL Server connection string obtained
 * from Funcoes. OnModelCreating describes every entity when EF Core builds the model, and that
 * model is cached for the context type and reused by later instances. pedidoProduto ties pedido
 * and produto together through two foreign keys, while produto also references itself.
 */
using Microsoft.EntityFrameworkCore;

namespace pelvaRa.Models
{
    /// <summary>
    /// A DbContext instance is not thread-safe and tracks every entity it loads until it is
    /// disposed, so each instance should serve one unit of work on one thread at a time.
    /// </summary>
    public class LanriLinContext : DbContext
    {
        /// <summary>
        /// Leaves the options empty, so OnConfiguring below sees IsConfigured as false and supplies
        /// the SQL Server connection itself.
        /// </summary>
        public LanriLinContext()
        {
        }

        /// <summary>
        /// Takes options built elsewhere; if they already name a provider, OnConfiguring skips its
        /// fallback and the connection given here is used.
        /// </summary>
        public LanriLinContext(DbContextOptions<LanriLinContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// With no ToTable call, EF Core names each table after its DbSet property, so these
        /// property names are also the table names the queries hit; renaming one of them renames
        /// its table.
        /// </summary>
        public virtual DbSet<configuracaoNovo> configuracaoNovo { get; set; }
        public virtual DbSet<pedido> pedido { get; set; }
        public virtual DbSet<pedidoProduto> pedidoProduto { get; set; }
        public virtual DbSet<produto> produto { get; set; }
        public virtual DbSet<versao> versao { get; set; }

        /// <summary>
        /// Runs when EF Core builds the model, not on each query; anything not set here, such as
        /// pedido's key or most numeric columns, follows EF Core conventions applied to the entity
        /// classes.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<configuracaoNovo>(entity =>
            {
                // The primary key is the text nomeParametro, so each parameter name can exist only
                // once; adding a second row with the same name fails on save, and Find looks rows
                // up by this string.
                entity.HasKey(e => e.nomeParametro);

                // IsUnicode(false) maps the column to varchar instead of nvarchar, so characters
                // outside the column's code page can be lost; the same holds for every string
                // column below. Names longer than 80 characters are rejected by the database.
                entity.Property(e => e.nomeParametro).HasMaxLength(80).IsUnicode(false);

                // SQL Server datetime accepts years from 1753 on, so a default DateTime (year 1)
                // can't be saved, and its precision of about 3 ms means times may come back
                // slightly rounded.
                entity.Property(e => e.dataInclusao).HasColumnType("datetime");

                // IsRequired(true) makes the column NOT NULL, so saving a row whose description is
                // null fails at the database.
                entity.Property<string>(e => e.descricaoDetalhada).IsRequired(true).HasMaxLength(500).IsUnicode(false);

                entity.Property<string>(e => e.descricaoSimplificada).IsRequired(true).HasMaxLength(150).IsUnicode(false);

                entity.Property<string>(e => e.filtroSelecao).HasMaxLength(500).IsUnicode(false);

                entity.Property<string>(e => e.grupo).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.subgrupo).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.tabelaSelecao).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.tamanhoValorMaximo).HasMaxLength(20).IsUnicode(false);

                entity.Property(e => e.tipoValor).HasMaxLength(30).IsUnicode(false);

                entity.Property(e => e.validacaoRegularExpression).HasMaxLength(100).IsUnicode(false);

                // No length is set, so valor becomes varchar(max) and can hold a value of any
                // size.
                entity.Property(e => e.valor).IsUnicode(false);
            });

            // No HasKey call here, so EF Core's naming convention picks the key from the class;
            // its id property fits that convention.
            modelBuilder.Entity<pedido>(entity =>
            {
                // Indexes only affect schema creation and migrations; queries run the same whether
                // or not they are declared. Column order is the key order, so tipoPedido leads and
                // a search that skips it can't seek on this index. The name strings are used
                // verbatim as database index names.
                entity.HasIndex(e => new { e.tipoPedido, e.id, e.idRepresentante, e.idParceiro })
                    .HasName("_dta_index_pedido_28_1598628738__K11_K1_K28_K4");

                // Same leading columns as the index above plus idParceiroVendedor, declared as a
                // separate index under its own name.
                entity.HasIndex(e => new { e.tipoPedido, e.id, e.idRepresentante, e.idParceiro, e.idParceiroVendedor })
                    .HasName("_dta_index_pedido_28_1598628738__K11_K1_K28_K4_K5");

                entity.HasIndex(e => new { e.idEmitente, e.dataPedido, e.idnCancelado, e.idnProducao, e.idnFaturado, e.idOperacao, e.id })
                    .HasName("_dta_index_pedido_37_1598628738__K3_K6_K15_K18_K14_K10_K1");

                // Wide index over the order's filter columns, led by numeroPedido, so searches by
                // order number can seek on it.
                entity.HasIndex(e => new { e.numeroPedido, e.idOperacao, e.dataPedido, e.dataEntrega, e.idEmitente, e.idParceiro, e.idParceiroVendedor, e.idRepresentante, e.tipoPedido, e.idnProducao, e.idnExpedicao, e.idnFaturado, e.idnCancelado, e.idnPreVendaComanda, e.idnPedidoDelivery })
                    .HasName("_dta_index_pedido_13_1598628738__K2D_K10_K6_K7_K3_K4_K5_K28_K11_K18_K30_K14_K15_K19_K26");

                // Holds the same columns as the previous index plus id, in a different order led
                // by idnPreVendaComanda and idnPedidoDelivery.
                entity.HasIndex(e => new { e.idnPreVendaComanda, e.idnPedidoDelivery, e.dataPedido, e.dataEntrega, e.idEmitente, e.idOperacao, e.idParceiro, e.idParceiroVendedor, e.idnCancelado, e.idnFaturado, e.idnProducao, e.idnExpedicao, e.tipoPedido, e.idRepresentante, e.numeroPedido, e.id })
                    .HasName("_dta_index_pedido_28_1598628738__K19_K26_K6_K7_K3_K10_K4_K5_K15_K14_K18_K30_K11_K28_K2_K1");

                // decimal(18, 4) keeps four decimal places and up to 14 digits before the point; a
                // value such as 12.34567 loses its fifth decimal when stored, so amounts read back
                // can differ from what was assigned.
                entity.Property(e => e.AreaPallets).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.dataChegada).HasColumnType("datetime");

                entity.Property(e => e.dataEntrega).HasColumnType("datetime");

                entity.Property(e => e.dataPedido).HasColumnType("datetime");

                entity.Property(e => e.dataPrevisaoEntrega).HasColumnType("datetime");

                entity.Property(e => e.dataUltimaAlteracao).HasColumnType("datetime");

                entity.Property(e => e.dataVencimentoFatura).HasColumnType("datetime");

                // A value longer than 20 characters makes the save fail with a truncation error
                // rather than being cut silently.
                entity.Property(e => e.numeroDocumento).HasMaxLength(20).IsUnicode(false);

                entity.Property(e => e.numeroMesa).HasMaxLength(20).IsUnicode(false);

                entity.Property(e => e.numeroPedidoEcommerce).HasMaxLength(200).IsUnicode(false);

                entity.Property(e => e.numeroSerieGerador).HasMaxLength(150).IsUnicode(false);

                // No length is set, so observacao maps to varchar(max).
                entity.Property(e => e.observacao).IsUnicode(false);

                entity.Property(e => e.observacaoPedido).IsUnicode(false);

                entity.Property(e => e.pesoProdutos).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.plataforma).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.qtdVolumes).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.referencia).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.shipment_Id).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.taraBalanca).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.tipoPedidoEntrega).HasMaxLength(100).IsUnicode(false);

                entity.Property(e => e.vFrete).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.valorComissao).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.valorDesconto).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.valorPedido).HasColumnType("decimal(18, 4)");
            });

            // Order lines: each row holds quantities and values for one product within one order.
            modelBuilder.Entity<pedidoProduto>(entity =>
            {
                // idPedido leads, so loading every line of one order can seek on this index.
                entity.HasIndex(e => new { e.idPedido, e.id, e.idnImpresso })
                    .HasName("_dta_index_pedidoProduto_28_503672842__K2_K1_K15");

                // vprod leads this index and the next one, so they don't help a lookup by order
                // alone.
                entity.HasIndex(e => new { e.vprod, e.idPedido, e.id })
                    .HasName("_dta_index_pedidoProduto_28_503672842__K2_K1_8");

                entity.HasIndex(e => new { e.vprod, e.vDesc, e.totalCusto, e.idPedido, e.id })
                    .HasName("_dta_index_pedidoProduto_28_503672842__K2_K1_8_12_20");

                // Key order here is fixed by the list, starting with qcom, even though idPedido
                // and idProduto are the usual join columns.
                entity.HasIndex(e => new { e.qcom, e.vuncom, e.qtdFaturada, e.idnCancelado, e.idProdutoClassificacao, e.idProduto, e.idPedido, e.ucom })
                    .HasName("_dta_index_pedidoProduto_37_503672842__K21_K9_K3_K2_K5_6_7_11");

                entity.Property(e => e.dataEntrega).HasColumnType("datetime");

                entity.Property(e => e.dataHora).HasColumnType("datetime");

                entity.Property(e => e.descricao).IsUnicode(false);

                entity.Property(e => e.metrosQuadrados).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.nomeImpressoraQueImprimiu).HasMaxLength(100).IsUnicode(false);

                entity.Property(e => e.numerosSerie).IsUnicode(false);

                entity.Property(e => e.observacoes).HasMaxLength(500).IsUnicode(false);

                entity.Property(e => e.percComissao).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.pesoKg).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.pesoProduto).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.pesoTotal).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.precoVendaMinimo).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qcom).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtdFaturada).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtdPedidoOrigemDuplicado).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtdProduzida).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtdSelecionadoPedidoProdutoOrigem).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtdVolumesFaturados).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtdVolumesProduzidos).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.tamanhoPizza).HasMaxLength(10).IsUnicode(false);

                entity.Property(e => e.tipoMedida).HasMaxLength(20).IsUnicode(false);

                entity.Property(e => e.totalCusto).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.ucom).HasMaxLength(10).IsUnicode(false);

                entity.Property(e => e.vComissao).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vDesc).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.valorAcrescimoUnit).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.valorCusto).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vprod).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuncom).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuncomM2).HasColumnType("decimal(18, 4)");

                // idPedido references pedido's primary key under the named constraint;
                // pedido.pedidoProduto is the reverse collection, filled by Include or by fix-up
                // among tracked entities. Delete behaviour is not set, so EF Core chooses its
                // default from whether idPedido is nullable.
                entity.HasOne(d => d.idPedidoNavigation)
                    .WithMany(p => p.pedidoProduto)
                    .HasForeignKey(d => d.idPedido)
                    .HasConstraintName("FK_pedidoProduto_pedido");

                // Same pattern for products: idProduto targets produto's key, which callers assign
                // themselves (see ValueGeneratedNever below), and produto.pedidoProduto lists
                // every line that uses the product.
                entity.HasOne(d => d.idProdutoNavigation)
                    .WithMany(p => p.pedidoProduto)
                    .HasForeignKey(d => d.idProduto)
                    .HasConstraintName("FK_pedidoProduto_produto");
            });

            // Product catalog; unlike the other entities, its key values must come from the
            // caller.
            modelBuilder.Entity<produto>(entity =>
            {
                entity.HasIndex(e => new { e.id, e.ncm, e.descricao, e.idEmitente, e.idnBaixa })
                    .HasName("_dta_index_produto_13_2117582582__K2_K18_K21_1_3");

                entity.HasIndex(e => new { e.descricao, e.cean, e.ucom, e.refFabrica, e.id, e.idnBaixa })
                    .HasName("_dta_index_produto_28_2117582582__K1_K21_2_4_8_23");

                entity.HasIndex(e => new { e.descricao, e.ucom, e.idGrupoFiscal, e.idMarca, e.idProdutoGenero, e.id, e.cean, e.idnBaixa })
                    .HasName("_dta_index_produto_5_2117582582__K1_K4_K21_2_8_19_24_75");

                // EF Core will not expect the database to generate id, so the caller must set it
                // before adding; an id left at its default value is inserted as is, and a second
                // new product with that same value fails on save as a duplicate key.
                entity.Property(e => e.id).ValueGeneratedNever();

                entity.Property(e => e.aliqIcmsOperacaoInterna).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.aplicacao).IsUnicode(false);

                entity.Property(e => e.cean).HasMaxLength(25).IsUnicode(false);

                entity.Property(e => e.ceantrib).HasMaxLength(16).IsUnicode(false);

                entity.Property(e => e.cfop).HasMaxLength(4).IsUnicode(false);

                entity.Property(e => e.classeenquadramentoipi).HasMaxLength(5).IsUnicode(false);

                entity.Property(e => e.cnpjprod).HasMaxLength(14).IsUnicode(false);

                entity.Property(e => e.codBaseCalcCredito).HasMaxLength(10).IsUnicode(false);

                entity.Property(e => e.codCODIF).HasMaxLength(30).IsUnicode(false);

                entity.Property(e => e.codCombustivel).HasMaxLength(30).IsUnicode(false);

                entity.Property(e => e.codGenero).HasMaxLength(4).IsUnicode(false);

                entity.Property(e => e.codigoAgregacao).HasMaxLength(30).IsUnicode(false);

                entity.Property(e => e.codigoBarraEtiqueta).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.codigoBarras).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.codigoBeneficioFiscal).HasMaxLength(20).IsUnicode(false);

                entity.Property(e => e.codigoCest).HasMaxLength(20).IsUnicode(false);

                entity.Property(e => e.codigoNotaFiscal).HasMaxLength(100).IsUnicode(false);

                entity.Property(e => e.codigoProdutoANVISA).HasMaxLength(20).IsUnicode(false);

                entity.Property(e => e.codigoProdutoCupom).HasMaxLength(20).IsUnicode(false);

                entity.Property(e => e.codigoenquadramento).HasMaxLength(3).IsUnicode(false);

                entity.Property(e => e.coeficienteVolume).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.custoCalculado).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.custoSelecao).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.dataCriacaoAlteracao).HasColumnType("datetime");

                entity.Property(e => e.dataCustoCalculado).HasColumnType("datetime");

                // date columns drop the time of day, so a value at 14:30 comes back as midnight of
                // the same day.
                entity.Property(e => e.dataFabricacaoProducaoLote).HasColumnType("date");

                entity.Property(e => e.dataImpressaoEtiqueta).HasColumnType("datetime");

                entity.Property(e => e.dataPrecoCalculado).HasColumnType("datetime");

                entity.Property(e => e.dataUltimaAlteracao).HasColumnType("datetime");

                entity.Property(e => e.dataValidadeLote).HasColumnType("date");

                // descricao is required and capped at 120 characters, so a null or longer
                // description fails at the database.
                entity.Property(e => e.descricao).IsRequired(true).HasMaxLength(120).IsUnicode(false);

                entity.Property(e => e.descricaoANP).HasMaxLength(100).IsUnicode(false);

                entity.Property(e => e.extipi).HasMaxLength(3).IsUnicode(false);

                entity.Property(e => e.idProdutoPlataforma).HasMaxLength(100).IsUnicode(false);

                entity.Property(e => e.idnArredondamentoTruncamento).HasMaxLength(5).IsUnicode(false);

                entity.Property(e => e.idnIncentivoFiscal).HasMaxLength(5).IsUnicode(false);

                // The database default of 1 applies when EF Core leaves the column out of an
                // insert, which it does when the property holds its type's default; so setting
                // idnRevenda to false or 0 on a new product still stores 1.
                entity.Property(e => e.idnRevenda).IsRequired(true).HasDefaultValueSql("((1))");

                // Stored in SQL Server's image binary type, so the whole picture is read whenever
                // a full produto entity is loaded rather than a projection.
                entity.Property(e => e.imagem).HasColumnType("image");

                entity.Property(e => e.indiceAliqIcmsCupomFiscal).HasMaxLength(5).IsUnicode(false);

                entity.Property(e => e.infComplementar).HasMaxLength(500).IsUnicode(false);

                entity.Property(e => e.kwpFinal).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.kwpInicial).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.localizacao).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.markup).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.markupPrecoMinimo).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.motivoIsencaoANVISA).HasMaxLength(300).IsUnicode(false);

                entity.Property(e => e.ncm).HasMaxLength(14).IsUnicode(false);

                entity.Property(e => e.numeroLote).HasMaxLength(30).IsUnicode(false);

                entity.Property(e => e.observacoes).IsUnicode(false);

                entity.Property(e => e.pGLP).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.pGNi).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.pGNn).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.pMixGN).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.perIcmsStRetCredito).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.percLucro).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.percPrecoMinimo).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.pesoBrutoProduto).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.pesoProduto).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.precoCalculado).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.precoCalculoIcmsSt).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.precoEntrada).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.precoMaximoConsumidor).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.precoSelecao).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qTempGas).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qcom).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtdEstoqueMinima).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtdEstoqueSelecao).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtdProdutoOrigem).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.qtrib).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.quantidadeLote).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.refFabrica).HasMaxLength(50).IsUnicode(false);

                entity.Property(e => e.tipoItem).HasMaxLength(4).IsUnicode(false);

                entity.Property(e => e.tipoMedida).HasMaxLength(20).IsUnicode(false);

                // Length 1 allows a single character at most.
                entity.Property(e => e.tipoPeriodicidadeVacina).HasMaxLength(1).IsUnicode(false);

                entity.Property(e => e.tipoProducao).HasMaxLength(5).IsUnicode(false);

                entity.Property(e => e.ucom).HasMaxLength(6).IsUnicode(false);

                entity.Property(e => e.utrib).HasMaxLength(6).IsUnicode(false);

                entity.Property(e => e.valorAcrescimo).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.valorPartida).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuncom).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuncomPizzaB).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuncomPizzaF).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuncomPizzaG).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuncomPizzaM).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuncomPizzaP).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuncomPizzaT).HasColumnType("decimal(18, 4)");

                entity.Property(e => e.vuntrib).HasColumnType("decimal(18, 4)");

                // Self-reference: idProdutoOrigem points at another produto's key, and
                // InverseidProdutoOrigemNavigation lists the products whose idProdutoOrigem points
                // back at this one.
                entity.HasOne(d => d.idProdutoOrigemNavigation)
                    .WithMany(p => p.InverseidProdutoOrigemNavigation)
                    .HasForeignKey(d => d.idProdutoOrigem)
                    .HasConstraintName("FK_produto_produto");
            });

            // versao uses PascalCase properties, unlike the other entities, so each is mapped to
            // an explicit lowercase column name.
            modelBuilder.Entity<versao>(entity =>
            {
                // Fixes the table name directly instead of deriving it from the DbSet property
                // name.
                entity.ToTable("versao");

                // Id is the key through EF Core's naming convention; only its column name is set
                // here.
                entity.Property(e => e.Id).HasColumnName("id");

                entity.Property(e => e.DataAtualizacao).HasColumnType("datetime").HasColumnName("dataAtualizacao");

                entity.Property(e => e.Revisao).HasColumnName("revisao");

                entity.Property(e => e.Versao).HasColumnName("versao");

                entity.Property(e => e.VersaoAtualizacao).HasColumnName("versaoAtualizacao");
            });
        }
        /// <summary>
        /// Runs for each context instance once the constructor's options have been applied.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // True when the options passed to the constructor already chose a provider; the
            // fallback below is then skipped so an injected connection is not replaced.
            if (!optionsBuilder.IsConfigured)
            {
                // Used only by contexts built without a provider, such as through the empty
                // constructor; the connection string is fetched from
                // Funcoes.ObterStringConexaoVallaRel each time such a context is configured.
                optionsBuilder.UseSqlServer(Funcoes.ObterStringConexaoVallaRel());
            }
        }
    }
}
