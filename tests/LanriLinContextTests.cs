/*
 * Runs LanriLinContext against an in-memory SQLite database that two contexts share through one
 * open connection, so rows saved by the first context are read back by a fresh one. The first test
 * saves a configuration row, a product, two versions and an order with one item, then checks the
 * reads. The second checks that a configuration row without its detailed description fails to
 * save.
 */
using System;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using pelvaRa.Models;
using Xunit;

public class LanriLinContextTests
{
    private static LanriLinContext NovoContexto(SqliteConnection conexao)
    {
        // Passing the connection object instead of a connection string makes every context see the
        // same in-memory database.
        return new LanriLinContext(new DbContextOptionsBuilder<LanriLinContext>().UseSqlite(conexao).Options);
    }

    [Fact]
    public void Sincronizacao_GravaEPedidoComItemELeParametrosEVersao()
    {
        using (SqliteConnection conexao = new SqliteConnection("DataSource=:memory:"))
        {
            // The in-memory database exists only while this connection is open, so it is opened
            // once here and outlives both contexts.
            conexao.Open();
            using (LanriLinContext db = NovoContexto(conexao))
            {
                // The new database is empty, so EnsureCreated builds the schema from the model
                // first.
                db.Database.EnsureCreated();
                db.configuracaoNovo.Add(new configuracaoNovo { nomeParametro = "idProdutoPzeiRefeicaoKg", valor = "7", descricaoSimplificada = "Kg", descricaoDetalhada = "Produto Kg", tipoValor = "int", grupo = "pzEI" });
                db.produto.Add(new produto { id = 7, descricao = "REFEICAO KG", ucom = "KG", idnRevenda = true });
                db.versao.Add(new versao { Versao = 3 });
                db.versao.Add(new versao { Versao = 5 });

                pedido p = new pedido { numeroPedido = 1, idEmitente = 1, idOperacao = 2, tipoPedido = 1, codigoApp = 42, valorPedido = 12.5m };
                // The item is attached only through the order's collection with no idPedido set;
                // SaveChanges must fill it from the order's generated key, which the second
                // context checks.
                p.pedidoProduto.Add(new pedidoProduto { idProduto = 7, descricao = "REFEICAO KG", ucom = "KG", qcom = 0.5m, vprod = 12.5m });
                db.pedido.Add(p);
                db.SaveChanges();
            }

            // A fresh context tracks no entities, so these reads come from the database and not
            // from the first context's cache.
            using (LanriLinContext db = NovoContexto(conexao))
            {
                Assert.Equal("7", db.configuracaoNovo.Where(c => c.nomeParametro == "idProdutoPzeiRefeicaoKg").First().valor);
                // Of the two saved versions, 3 and 5, the descending order puts 5 first.
                Assert.Equal(5, db.versao.OrderByDescending(x => x.Versao).Select(c => c.Versao).FirstOrDefault());

                pedido lido = db.pedido.Include(c => c.pedidoProduto).Where(c => c.codigoApp == 42 && c.idEmitente == 1).First();
                pedidoProduto item = Assert.Single(lido.pedidoProduto);
                Assert.Equal(lido.id, item.idPedido);
                Assert.Equal("KG", db.produto.Where(c => c.id == item.idProduto).First().ucom);
            }
        }
    }

    [Fact]
    public void ConfiguracaoNovo_SemDescricaoDetalhadaNaoGrava()
    {
        using (SqliteConnection conexao = new SqliteConnection("DataSource=:memory:"))
        {
            conexao.Open();
            using (LanriLinContext db = NovoContexto(conexao))
            {
                db.Database.EnsureCreated();
                // descricaoDetalhada is left unset, and the test expects the model to require it.
                db.configuracaoNovo.Add(new configuracaoNovo { nomeParametro = "idEmitentePadraoApp", valor = "1", descricaoSimplificada = "Emitente" });

                // Add accepts the row; the failure only comes from SaveChanges.
                Assert.Throws<DbUpdateException>(() => db.SaveChanges());
            }
        }
    }
}
