using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using pelvaRa.LocalDB;
using Xunit;

/// <summary>
/// Checks that LocalDBContext's model maps Comandas to the table tbl_Comandas and that each of
/// eight expected column names appears among its properties' columns; it reads only the model's
/// metadata.
/// </summary>
public class LocalDBContextTests
{
    [Fact]
    public void Comandas_FicaNaTabelaEColunasQueOSqlDoRelatorioLe()
    {
        using (LocalDBContext db = new LocalDBContext())
        {
            IEntityType comandas = db.Model.FindEntityType(typeof(Comandas));
            Assert.Equal("tbl_Comandas", comandas.GetTableName());

            // Column names are asked for this exact table, with a null schema.
            StoreObjectIdentifier tabela = StoreObjectIdentifier.Table("tbl_Comandas", null);
            string[] colunas = comandas.GetProperties().Select(p => p.GetColumnName(tabela)).ToArray();
            foreach (string coluna in new[] { "Id", "DataHora", "Peso", "Total", "Quantidade", "IdnRefeicaoLivre", "OpcaoExtra", "IdnCancelado" })
                Assert.Contains(coluna, colunas);
        }
    }
}
