/*
 * Maps the four entity classes to their tbl_ tables in the SQL Server database named by the
 * connection_String setting. ConfigWindow and Funcoes create one context per operation inside
 * using. Funcoes.VerificaAtualizacaoBD builds the schema from this model with EnsureCreated only
 * when the database has no tables. A mapping change therefore does not reach a database that
 * already has tables.
 */
using Microsoft.EntityFrameworkCore;

namespace pelvaRa.LocalDB
{
    /// <summary>
    /// EF Core context for the local database, the one of Settings.connection_String.
    /// </summary>
    public class LocalDBContext : DbContext
    {
        public virtual DbSet<Comandas> Comandas { get; set; }
        public virtual DbSet<Configuracoes> Configuracoes { get; set; }
        public virtual DbSet<ConfiguracoesValor> ConfiguracoesValor { get; set; }
        public virtual DbSet<VersaoApp> VersaoApp { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Comandas>(entity =>
            {
                // The report and the sales screen read this table by name with plain SQL.
                entity.ToTable("tbl_Comandas");
                // Peso keeps three decimal places, so a weight such as 1.234 kg fits exactly.
                // Preco and Total keep two.
                entity.Property(e => e.Peso).HasColumnType("decimal(18, 3)");
                entity.Property(e => e.Preco).HasColumnType("decimal(18, 2)");
                entity.Property(e => e.Total).HasColumnType("decimal(18, 2)");
                // Quantidade has three decimal places like Peso, so fractional quantities fit.
                entity.Property(e => e.Quantidade).HasColumnType("decimal(18, 3)");
            });

            modelBuilder.Entity<Configuracoes>(entity =>
            {
                entity.ToTable("tbl_Configuracoes");
                entity.Property(e => e.PrecoKg).HasColumnType("decimal(18, 2)");
                entity.Property(e => e.PrecoLivre).HasColumnType("decimal(18, 2)");
                entity.Property(e => e.ValorExtra1).HasColumnType("decimal(18, 2)");
                entity.Property(e => e.ValorExtra2).HasColumnType("decimal(18, 2)");
                entity.Property(e => e.ValorExtra3).HasColumnType("decimal(18, 2)");
                entity.Property(e => e.ValorExtra4).HasColumnType("decimal(18, 2)");
            });

            modelBuilder.Entity<ConfiguracoesValor>(entity =>
            {
                entity.ToTable("tbl_ConfiguracoesValor");
                entity.Property(e => e.Valor).HasColumnType("decimal(18, 2)");
            });

            modelBuilder.Entity<VersaoApp>(entity =>
            {
                entity.ToTable("tbl_VersaoApp");
                // VersaoApp has no property named Id or VersaoAppId, so EF Core would find no key
                // without this line. ValueGeneratedNever makes the code supply each Versao number
                // instead of the database generating it.
                entity.HasKey(e => e.Versao);
                entity.Property(e => e.Versao).ValueGeneratedNever();
            });
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The setting is read when each context is configured, so a changed connection string
            // applies to contexts created afterwards.
            optionsBuilder.UseSqlServer(Properties.Settings.Default.connection_String);
        }
    }
}
