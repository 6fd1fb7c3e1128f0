/*
 * Main window of a WPF desktop app. The constructor does the startup work: it refuses a second
 * running instance, starts telemetry, creates the local folders, copies the bundled database files
 * and .frx report templates on first run, repairs the connection string from DBConfig.txt and
 * loads the single Configuracoes row. A DispatcherTimer pass, every 5 seconds, copies today's
 * local Comandas into the LanriLinContext database as pedido records with one pedidoProduto each,
 * and carries cancellations over. The pass stops the timer while it works and restarts it only
 * when integration is enabled. carregaConfiguracoes must run before any handler that reads Config.
 * OnClosing releases the scale library and the printer, copies the log files and flushes
 * telemetry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Data.SqlClient;
using ACBrLib.PosPrinter;
using pelvaRa.LocalDB;
using pelvaRa.Models;
using pelvaRa.Properties;

namespace pelvaRa
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds the first row of the local Configuracoes table, loaded by carregaConfiguracoes; it
        /// is null when the table is empty.
        /// </summary>
        private Configuracoes Config;
        /// <summary>
        /// Created lazily in AutoAtendimento_Click, only in "Direto" ticket mode, and then reused
        /// by later openings of the weighing window. RelatorioDiario_Click and OnClosing release
        /// it.
        /// </summary>
        private ACBrPosPrinter posPrinter;

        /// <summary>
        /// Set by carregaConfiguracoes to whether Config was found; the startup log, the menu
        /// actions and Window_Loaded check it before reading Config.
        /// </summary>
        private bool ConfiguracaoOK { get; set; }

        /// <summary>
        /// A DispatcherTimer ticks on the UI thread, so the tick handler and the code after the
        /// await in SincronizarComandas can touch Config and the timer directly.
        /// carregaConfiguracoes starts or stops it according to IdnHabilitarIntegracao.
        /// </summary>
        private DispatcherTimer dtmSincronizaComandas = new DispatcherTimer();

        public MainWindow()
        {
            InitializeComponent();

            // Verifica se o processo já está rodando
            if (Funcoes.IsProcessOpen("pelvaRa"))
            {
                // Runs right after InitializeComponent and before any folder, file or database
                // work, so a second instance exits with code -1 without touching anything.
                MessageBox.Show("O processo já está sendo executado!",
                    "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                Environment.Exit(-1);
            }

            // Inicia Telemetria
            AzureApplicationInsights.IniciaTelemetria();

            // Garante pastas do drarazo / pzEI
            string localAppDataPath = Funcoes.localAppDataPath;
            string drarazoPath = Funcoes.drarazoPath;
            string pzeiPath = Funcoes.pzeiPath;

            // The parent folder is created first, so the subfolders below can be created under it.
            if (!Directory.Exists(localAppDataPath))
                Directory.CreateDirectory(localAppDataPath);

            if (!Directory.Exists(pzeiPath))
                Directory.CreateDirectory(pzeiPath);

            // Banco de dados (mdf/ldf)
            string bancoDadosPath = Funcoes.bancoDadosPath;
            if (!Directory.Exists(bancoDadosPath))
                Directory.CreateDirectory(bancoDadosPath);

            // Target paths for the database files in the local data folder. The connection-string
            // repair below falls back to the mdf path.
            string mdfPath = Path.Combine(bancoDadosPath, "dbDrarazo_balancaAuto.mdf");
            string ldfPath = Path.Combine(bancoDadosPath, "dbDrarazo_balancaAuto_log.ldf");

            // The bundled copies in the app's BancoDados folder are copied only when the target is
            // missing, so an existing local database is never overwritten. An exception from
            // File.Copy is not caught here and ends the constructor.
            if (!File.Exists(mdfPath))
            {
                string sourceMdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BancoDados\\dbDrarazo_balancaAuto.mdf");
                File.Copy(sourceMdf, mdfPath);
            }

            if (!File.Exists(ldfPath))
            {
                string sourceLdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BancoDados\\dbDrarazo_balancaAuto_log.ldf");
                File.Copy(sourceLdf, ldfPath);
            }

            // Relatorios
            string relatoriosPath = Funcoes.relatoriosPath;
            // Templates are copied only when the folder itself is created. If the folder already
            // exists, no .frx file is copied again, even one added to the app folder later.
            if (!Directory.Exists(relatoriosPath))
            {
                Directory.CreateDirectory(relatoriosPath);
                string relatoriosSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Relatorios");
                DirectoryInfo di = new DirectoryInfo(relatoriosSource);
                foreach (FileInfo f in di.GetFiles("*.frx"))
                {
                    File.Copy(f.FullName, Path.Combine(relatoriosPath, f.Name));
                }
            }

            // DBConfig.txt - connection string
            string connectionFile = AppDomain.CurrentDomain.BaseDirectory + "DBConfig.txt";
            // DBConfig.txt is optional; when it is absent, the saved connection_String setting is
            // left as it is.
            if (File.Exists(connectionFile))
            {
                string connection = File.ReadAllText(connectionFile);
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connection);
                // Repairs a connection string whose AttachDBFilename points to a file that no
                // longer exists. For example, with C:\old\db.mdf missing, every occurrence of that
                // text becomes mdfPath and the file is rewritten.
                if (!string.IsNullOrEmpty(builder.AttachDBFilename) && !File.Exists(builder.AttachDBFilename))
                {
                    if (File.Exists(mdfPath))
                    {
                        connection = connection.Replace(builder.AttachDBFilename, mdfPath);
                        File.WriteAllText(connectionFile, connection);
                    }
                    else
                    {
                        // Without a local mdf, the user edits the connection in ConnectionWindow.
                        // The app exits with -1 unless that window reports ConnectionOK.
                        ConnectionWindow connWin = new ConnectionWindow(connection);
                        connWin.ShowDialog();
                        if (!connWin.ConnectionOK)
                        {
                            MessageBox.Show("Dados da conexão com o Banco de Dados incorretos!\r\nO aplicativo será finalizado.",
                                "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                            Environment.Exit(-1);
                        }
                        connection = connWin.Connection;
                        File.WriteAllText(connectionFile, connection);
                    }
                }
                // The user setting is written only when it differs from the file's text, so an
                // unchanged start does not rewrite the settings.
                if (connection != Properties.Settings.Default.connection_String)
                {
                    Properties.Settings.Default.connection_String = connection;
                    Properties.Settings.Default.Save();
                }
            }

            // Called after the connection_String setting has been brought up to date.
            Funcoes.VerificaAtualizacaoBD();

            // The handler and interval are set here, but the timer is not started;
            // carregaConfiguracoes starts it only when integration is enabled.
            dtmSincronizaComandas.Tick += new EventHandler(DtmSincronizaComandas_Tick);
            dtmSincronizaComandas.Interval = TimeSpan.FromSeconds(5);

            carregaConfiguracoes();

            // The start event is logged only when a configuration row exists and logging is
            // enabled in it.
            if (ConfiguracaoOK && Config.IdnHabilitarGravacaoLog)
                Funcoes.GravarLog(LogEvent.Info, "AplicacaoIniciada");
        }

        private void DtmSincronizaComandas_Tick(object sender, EventArgs e)
        {
            SincronizarComandas();
        }

        /// <summary>
        /// async void, so every exception must be handled inside. The timer is stopped first, so a
        /// slow pass cannot overlap the next tick. The database work runs in Task.Run, off the UI
        /// thread, and the restart after the await runs back on the UI thread.
        /// </summary>
        private async void SincronizarComandas()
        {
            try
            {
                dtmSincronizaComandas.Stop();

                await Task.Run(() =>
                {
                    using (LocalDBContext db = new LocalDBContext())
                    {
                        // Picks only orders dated today. An order never tried (IdnSincronizado
                        // null) goes at once. A failed order (false), or a cancelled one whose
                        // cancellation is not yet synced, is retried only while it has fewer than
                        // 3 attempts and at least one minute has passed since the last one. For
                        // example, a failure at 10:00:00 with 1 attempt becomes eligible at
                        // 10:01:00; after the third failure it is never picked again.
                        List<Comandas> comandas = db.Comandas
                            .Where(c => c.DataHora.Date == DateTime.Today &&
                                   (
                                       (!c.IdnSincronizado.HasValue || (!c.IdnSincronizado.Value && c.QtdTentativasSincronizacao < 3 &&
                                       c.DataHoraTentativaSincronizacao.HasValue && c.DataHoraTentativaSincronizacao.Value.AddMinutes(1) <= DateTime.Now))
                                       ||
                                       (c.IdnCancelado && (!c.IdnSincronizadoCancelamento.HasValue || !c.IdnSincronizadoCancelamento.Value) &&
                                       c.QtdTentativasSincronizacao < 3 && c.DataHoraTentativaSincronizacao.HasValue &&
                                       c.DataHoraTentativaSincronizacao.Value.AddMinutes(1) <= DateTime.Now)
                                   )).ToList();

                        // When nothing qualifies, the LanriLinContext database is never opened.
                        if (comandas.Any())
                        {
                            // Collects the orders marked as synced in this pass, so the catch
                            // below can undo those flags if a later step or the final save throws.
                            List<Comandas> novasSincronizadas = new List<Comandas>();
                            try
                            {
                                using (LanriLinContext tryDb = new LanriLinContext())
                                {
                                    // Each ID stays 0 when its parameter row is missing, and
                                    // int.TryParse also sets 0 when the value is not an integer,
                                    // so 0 always means "not configured".
                                    int idFilial = 0;
                                    int idOperacao = 0;
                                    int idParceiro = 0;
                                    int idProdutoKG = 0;
                                    int idProdutoLivre = 0;
                                    int idProdutoExtra1 = 0;
                                    int idProdutoExtra2 = 0;
                                    int idProdutoExtra3 = 0;
                                    int idProdutoExtra4 = 0;

                                    configuracaoNovo param;
                                    // Every default is looked up by nomeParametro in
                                    // configuracaoNovo. FirstOrDefault yields null for a missing
                                    // row, which leaves the ID at 0.
                                    param = tryDb.configuracaoNovo.Where(c => c.nomeParametro == "idEmitentePadraoApp").FirstOrDefault();
                                    if (param != null) int.TryParse(param.valor, out idFilial);

                                    param = tryDb.configuracaoNovo.Where(c => c.nomeParametro == "idOperacaoPadraoPreVenda").FirstOrDefault();
                                    if (param != null) int.TryParse(param.valor, out idOperacao);

                                    param = tryDb.configuracaoNovo.Where(c => c.nomeParametro == "idParceiroPadraoPreVenda").FirstOrDefault();
                                    if (param != null) int.TryParse(param.valor, out idParceiro);

                                    param = tryDb.configuracaoNovo.Where(c => c.nomeParametro == "idProdutoPzeiRefeicaoKg").FirstOrDefault();
                                    if (param != null) int.TryParse(param.valor, out idProdutoKG);

                                    param = tryDb.configuracaoNovo.Where(c => c.nomeParametro == "idProdutoPzeiRefeicaoLivre").FirstOrDefault();
                                    if (param != null) int.TryParse(param.valor, out idProdutoLivre);

                                    param = tryDb.configuracaoNovo.Where(c => c.nomeParametro == "idProdutoPzeiExtra1").FirstOrDefault();
                                    if (param != null) int.TryParse(param.valor, out idProdutoExtra1);

                                    param = tryDb.configuracaoNovo.Where(c => c.nomeParametro == "idProdutoPzeiExtra2").FirstOrDefault();
                                    if (param != null) int.TryParse(param.valor, out idProdutoExtra2);

                                    param = tryDb.configuracaoNovo.Where(c => c.nomeParametro == "idProdutoPzeiExtra3").FirstOrDefault();
                                    if (param != null) int.TryParse(param.valor, out idProdutoExtra3);

                                    param = tryDb.configuracaoNovo.Where(c => c.nomeParametro == "idProdutoPzeiExtra4").FirstOrDefault();
                                    if (param != null) int.TryParse(param.valor, out idProdutoExtra4);

                                    // Shared checks: emitente, parceiro, operação, produto kg and
                                    // produto livre are required for every order. Each missing one
                                    // adds a bracketed tag, and the extra products are checked per
                                    // order below.
                                    string erros = string.Empty;
                                    if (idFilial == 0) erros += " [Emitente]";
                                    if (idParceiro == 0) erros += " [Parceiro]";
                                    if (idOperacao == 0) erros += " [Operação]";
                                    if (idProdutoKG == 0) erros += " [Produto Kg]";
                                    if (idProdutoLivre == 0) erros += " [Produto Livre]";

                                    // Compares the highest versao in the LanriLinContext database
                                    // with the VersaoMinimaTryerp of the newest VersaoApp row. An
                                    // empty table gives 0 through FirstOrDefault. For example, a
                                    // minimum of 12 against a version of 10 adds a tag with 12, so
                                    // every order in the pass fails.
                                    int versao = tryDb.versao.OrderByDescending(x => x.Versao).Select(c => c.Versao).FirstOrDefault();
                                    int versaoMinima = db.VersaoApp.OrderByDescending(x => x.Versao).Select(c => c.VersaoMinimaTryerp).FirstOrDefault();
                                    if (versaoMinima > versao)
                                        erros += " [Atualização BD tryerp (" + versaoMinima + ")]";

                                    // The header is added in front only when at least one tag
                                    // exists, so erros stays empty when every default is set.
                                    string msgErros = "Existem configurações padrões que não definidas no sistema drarazo!";
                                    if (!string.IsNullOrEmpty(erros))
                                        erros = erros.Insert(0, msgErros);

                                    // Each product is loaded once per pass, and its descricao and
                                    // ucom are copied into every new line. An ID with no matching
                                    // row leaves the variable null, and the later field copy then
                                    // throws into the catch below.
                                    produto produto = null;
                                    if (idProdutoKG > 0)
                                        produto = tryDb.produto.Where(c => c.id == idProdutoKG).FirstOrDefault();

                                    produto prodLivre = null;
                                    if (idProdutoLivre > 0)
                                        prodLivre = tryDb.produto.Where(c => c.id == idProdutoLivre).FirstOrDefault();

                                    // salvar tells whether the LanriLinContext database has
                                    // pending changes. numeroPedido stays 0 until the first new
                                    // order of the pass.
                                    bool salvar = false;
                                    int numeroPedido = 0;

                                    foreach (Comandas item in comandas)
                                    {
                                        // Each order starts from its own copy of the shared
                                        // errors, so an extra-product error stays with that order.
                                        string errosItem = erros;
                                        if (!string.IsNullOrEmpty(item.OpcaoExtra))
                                        {
                                            string erroExtra = string.Empty;
                                            // Only the first digit found is checked, in the order
                                            // 1, 2, 3, 4, the same order used below to pick the
                                            // product. For example, an OpcaoExtra containing "2"
                                            // but not "1", with idProdutoExtra2 at 0, adds
                                            // [Produto EXTRA 2].
                                            if (item.OpcaoExtra.Contains("1") && idProdutoExtra1 == 0)
                                                erroExtra = " [Produto EXTRA 1]";
                                            else if (item.OpcaoExtra.Contains("2") && idProdutoExtra2 == 0)
                                                erroExtra = " [Produto EXTRA 2]";
                                            else if (item.OpcaoExtra.Contains("3") && idProdutoExtra3 == 0)
                                                erroExtra = " [Produto EXTRA 3]";
                                            else if (item.OpcaoExtra.Contains("4") && idProdutoExtra4 == 0)
                                                erroExtra = " [Produto EXTRA 4]";

                                            if (!string.IsNullOrEmpty(erroExtra))
                                            {
                                                // The extra-product error is appended to this order's
                                                // copy of the errors string, so only this order is
                                                // marked as failed.
                                                if (!string.IsNullOrEmpty(errosItem))
                                                    errosItem += erroExtra;
                                                else
                                                    errosItem = msgErros + erroExtra;
                                            }
                                        }

                                        // A failed order has its attempt recorded and is saved
                                        // locally at once, whatever happens to the rest of the
                                        // pass.
                                        if (!string.IsNullOrEmpty(errosItem))
                                        {
                                            AtualizaTentativaSincronizacao(item, errosItem);
                                            db.SaveChanges();
                                        }
                                        else if (item.IdnSincronizado == true)
                                        {
                                            // A synced order reaches this branch only through the
                                            // cancellation part of the query. Its pedido is found
                                            // by codigoApp, the local Id, within the same
                                            // emitente.
                                            if (item.IdnCancelado)
                                            {
                                                pedido pedidoOriginal = tryDb.pedido.Where(c => c.codigoApp == item.Id && c.idEmitente == idFilial).FirstOrDefault();
                                                // When no pedido matches, nothing changes for this
                                                // order, so the query can select it again on a later
                                                // tick.
                                                if (pedidoOriginal != null)
                                                {
                                                    // The remote flag is set only when it is not already
                                                    // true, so salvar is not raised needlessly. The
                                                    // local cancellation flag is saved now, before the
                                                    // final remote save.
                                                    if (pedidoOriginal.idnCancelado != true)
                                                    {
                                                        pedidoOriginal.idnCancelado = item.IdnCancelado;
                                                        salvar = true;
                                                    }
                                                    item.IdnSincronizadoCancelamento = true;
                                                    db.Update(item);
                                                    db.SaveChanges();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A new order gets a pedido with a single
                                            // pedidoProduto line.
                                            pedido p = new pedido();
                                            // The first number is read from orders already saved;
                                            // since new orders are only saved together at the end,
                                            // later new orders in the same pass continue from it.
                                            numeroPedido = numeroPedido > 0 ? numeroPedido + 1 : obterNumeroComanda(idFilial, idOperacao, tryDb);
                                            p.numeroPedido = numeroPedido;
                                            p.idEmitente = idFilial;
                                            p.idParceiro = idParceiro;
                                            p.dataPedido = item.DataHora;
                                            p.idOperacao = idOperacao;
                                            // tipoPedido 1 is the same filter that
                                            // obterNumeroComanda uses, so these numbers count
                                            // toward the next pass's numbering.
                                            p.tipoPedido = 1;
                                            // The comanda number is stored as text in numeroMesa.
                                            p.numeroMesa = item.Numero.ToString();
                                            p.idnPreVendaComanda = true;
                                            p.idnCancelado = item.IdnCancelado;
                                            p.idnFaturado = false;
                                            p.idnProducao = false;
                                            p.idnPedidoDelivery = false;
                                            p.comandaEmFechamento = false;
                                            p.valorPedido = item.Total;
                                            p.valorDesconto = 0;
                                            p.valorComissao = 0;
                                            p.pesoProdutos = 0;
                                            // codigoApp links the pedido back to the local order;
                                            // the cancellation branch above looks it up by this
                                            // value.
                                            p.codigoApp = item.Id;

                                            pedidoProduto pedProd = new pedidoProduto();
                                            // Three product cases. Refeição livre uses
                                            // idProdutoLivre, with the quantity (1 when null) and
                                            // the weight as pesoTotal. A plain weighed meal uses
                                            // idProdutoKG, with the weight as quantity. An extra
                                            // uses the chosen extra product, in KG with the weight
                                            // when the weight is above 0, and otherwise in UNID
                                            // with the quantity.
                                            if (item.IdnRefeicaoLivre)
                                            {
                                                pedProd.idProduto = idProdutoLivre;
                                                pedProd.descricao = prodLivre.descricao;
                                                pedProd.ucom = prodLivre.ucom;
                                                pedProd.qcom = item.Quantidade ?? 1;
                                                pedProd.pesoTotal = item.Peso;
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(item.OpcaoExtra))
                                                {
                                                    pedProd.idProduto = idProdutoKG;
                                                    pedProd.descricao = produto.descricao;
                                                    pedProd.ucom = produto.ucom;
                                                    pedProd.qcom = item.Peso;
                                                }
                                                else
                                                {
                                                    // Falls back to idProdutoExtra4 when none of "1",
                                                    // "2" or "3" is found, whether or not "4" is
                                                    // present.
                                                    if (item.OpcaoExtra.Contains("1")) pedProd.idProduto = idProdutoExtra1;
                                                    else if (item.OpcaoExtra.Contains("2")) pedProd.idProduto = idProdutoExtra2;
                                                    else if (item.OpcaoExtra.Contains("3")) pedProd.idProduto = idProdutoExtra3;
                                                    else pedProd.idProduto = idProdutoExtra4;

                                                    pedProd.descricao = item.DescricaoExtra;
                                                    if (item.Peso > 0)
                                                    {
                                                        pedProd.ucom = "KG";
                                                        pedProd.qcom = item.Peso;
                                                    }
                                                    else
                                                    {
                                                        pedProd.ucom = "UNID";
                                                        pedProd.qcom = item.Quantidade ?? 1;
                                                    }
                                                }
                                            }
                                            // Price and total are copied as stored; vprod is not
                                            // recomputed from qcom times vuncom.
                                            pedProd.vuncom = item.Preco;
                                            pedProd.vprod = item.Total;
                                            pedProd.qtdFaturada = 0;
                                            pedProd.qtdProduzida = 0;
                                            pedProd.qtdVolumesProduzidos = 0;
                                            pedProd.qtdVolumesFaturados = 0;
                                            pedProd.vDesc = 0;
                                            pedProd.percComissao = 0;
                                            pedProd.vComissao = 0;
                                            pedProd.idnImpresso = true;
                                            pedProd.idnCancelado = false;
                                            pedProd.idnPizza = false;
                                            // Every pedido carries exactly one line, so the
                                            // sequence is always 1.
                                            pedProd.sequenciaItem = 1;
                                            pedProd.dataHora = item.DataHora;
                                            pedProd.idnRefeicaoLivre = item.IdnRefeicaoLivre;

                                            // The pedido is only added to the LanriLinContext
                                            // context here; it is written by the single save after
                                            // the loop.
                                            p.pedidoProduto.Add(pedProd);
                                            tryDb.pedido.Add(p);
                                            salvar = true;

                                            // The local flags and the attempt count (for example 0
                                            // to 1) are saved before the remote save. The entry in
                                            // novasSincronizadas lets the catch undo them.
                                            item.IdnSincronizado = true;
                                            novasSincronizadas.Add(item);
                                            item.QtdTentativasSincronizacao = item.QtdTentativasSincronizacao + 1;
                                            item.DataHoraTentativaSincronizacao = DateTime.Now;
                                            if (item.IdnCancelado) item.IdnSincronizadoCancelamento = true;
                                            db.SaveChanges();
                                        }
                                    }

                                    // One SaveChanges writes every new pedido and every
                                    // cancellation of this pass together.
                                    if (salvar) tryDb.SaveChanges();
                                }
                            }
                            catch (Exception ex)
                            {
                                // On any exception, every selected order gets a failed attempt.
                                // For an order marked in this pass, the flags are reset and the
                                // count is taken back first, so the net change is one attempt: 0,
                                // then 1, back to 0, then 1. An already synced cancelled order
                                // gets IdnSincronizadoCancelamento set to null and is retried.
                                foreach (Comandas item in comandas)
                                {
                                    if (novasSincronizadas.Contains(item))
                                    {
                                        item.IdnSincronizado = false;
                                        if (item.IdnCancelado) item.IdnSincronizadoCancelamento = false;
                                        item.QtdTentativasSincronizacao = item.QtdTentativasSincronizacao - 1;
                                    }
                                    AtualizaTentativaSincronizacao(item, "Falha na sincronização. Detalhes: " + ex.Message);
                                    db.SaveChanges();
                                }
                                AzureApplicationInsights.Telemetry.TrackException(ex);
                            }
                        }
                    }
                });

                // The timer is restarted only when integration is still enabled; this line runs
                // back on the UI thread.
                if (Config.IdnHabilitarIntegracao) dtmSincronizaComandas.Start();
            }
            catch (Exception ex)
            {
                // retoma a sincronização e registra a falha
                if (ConfiguracaoOK && Config.IdnHabilitarIntegracao) dtmSincronizaComandas.Start();
                // Exceptions from the outer block are only sent to telemetry; the local orders are
                // left as they are.
                AzureApplicationInsights.Telemetry.TrackException(ex);
            }
        }

        /// <summary>
        /// Records a failed attempt on an entity; the caller must call SaveChanges. An unsynced
        /// order keeps IdnSincronizado false. A synced, cancelled one has
        /// IdnSincronizadoCancelamento reset to null so the query picks it again. The count rises
        /// by one, and at 3 the query stops selecting the order.
        /// </summary>
        private void AtualizaTentativaSincronizacao(Comandas item, string dadosErro)
        {
            if (!item.IdnSincronizado.HasValue || !item.IdnSincronizado.Value)
                item.IdnSincronizado = false;
            else
            {
                if (item.IdnCancelado)
                    item.IdnSincronizadoCancelamento = null;
            }

            item.DadosSincronizacao = dadosErro;
            item.QtdTentativasSincronizacao = item.QtdTentativasSincronizacao + 1;
            item.DataHoraTentativaSincronizacao = DateTime.Now;
        }

        /// <summary>
        /// Returns the next pedido number for one emitente, operation and tipoPedido 1: the highest
        /// saved number plus 1. For example, a highest number of 57 gives 58. The null Max of an
        /// empty set becomes 0, and a maximum of 0 or below gives 1. Only saved pedidos count, so
        /// the caller increments by itself within a pass.
        /// </summary>
        private int obterNumeroComanda(int idFilial, int idOperacao, LanriLinContext tryDb)
        {
            int num = tryDb.pedido
                .Where(ped => ped.idEmitente == idFilial && ped.idOperacao == idOperacao && ped.tipoPedido == 1)
                .Select(ped => ped.numeroPedido)
                .Max() ?? 0;

            return num > 0 ? num + 1 : 1;
        }

        /// <summary>
        /// Shutdown order: stop the timer, end the scale library, release the printer, log the
        /// exit, copy the logs, flush telemetry, then the base call. Each device step swallows its
        /// own errors, so one failure does not stop the others.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (dtmSincronizaComandas.IsEnabled)
                dtmSincronizaComandas.Stop();

            // Finaliza a balança
            try { ACBrBal.BAL_Finalizar(); } catch { }

            // Desativa PosPrinter se ativo
            try
            {
                if (posPrinter != null)
                {
                    posPrinter.Desativar();
                    posPrinter.Dispose();
                }
            }
            catch { }

            // The exit event is logged under the same condition as the start event.
            if (ConfiguracaoOK && Config.IdnHabilitarGravacaoLog)
                Funcoes.GravarLog(LogEvent.Info, "AplicacaoFinalizada");

            // Copia arquivos de Log para pasta configurada
            try
            {
                // Log files are copied only when a path is configured and the folder already
                // exists. The true argument overwrites earlier copies, and any error is written to
                // the log.
                if (!string.IsNullOrWhiteSpace(Config.CaminhoArquivoLog))
                {
                    if (Directory.Exists(Config.CaminhoArquivoLog))
                    {
                        if (File.Exists(Funcoes.LogPzeiPath))
                            File.Copy(Funcoes.LogPzeiPath, Path.Combine(Config.CaminhoArquivoLog, Path.GetFileName(Funcoes.LogPzeiPath)), true);
                        if (File.Exists(Funcoes.LogACBrPath))
                            File.Copy(Funcoes.LogACBrPath, Path.Combine(Config.CaminhoArquivoLog, Path.GetFileName(Funcoes.LogACBrPath)), true);
                    }
                }
            }
            catch (Exception ex)
            {
                Funcoes.GravarLog(LogEvent.Error, "Copiar arquivos de Log. Detalhes: " + ex.Message);
            }

            // Envia telemetria pendente
            if (AzureApplicationInsights.Telemetry != null)
            {
                // The one-second pause gives the flushed telemetry time to be sent before the
                // process ends.
                AzureApplicationInsights.Telemetry.Flush();
                System.Threading.Thread.Sleep(1000);
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Opens the weighing window only when a configuration row exists. In "Direto" mode the
        /// printer must be activated first; if activation fails, the window is not opened and
        /// posPrinter stays null, so the next click tries again.
        /// </summary>
        private void AutoAtendimento_Click(object sender, RoutedEventArgs e)
        {
            if (!ConfiguracaoOK)
            {
                MessageBox.Show("As configurações não foram definidas!\r\n\r\nInforme na tela 'Configurações'.",
                    "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Abre tela de Pesagem
            if (Config.ModoImpressaoTicket == "Direto")
            {
                if (posPrinter == null)
                {
                    try
                    {
                        posPrinter = new ACBrPosPrinter("", "");
                        posPrinter.Ativar();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Erro ao ativar PosPrinter!\r\nDetalhes: " + ex.Message,
                            "Atenção", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
            }

            // The main window is minimized while the modal window is open and maximized after it
            // closes.
            if (Config.IdnAbrirTelaMinimizada)
                WindowState = WindowState.Minimized;

            // The window can set CancelaAberturaTela while it is being built. In that case
            // ShowDialog is skipped, and the main window keeps the state set above.
            AutoAtendimento win = new AutoAtendimento(Config);
            win.Owner = this;
            win.posPrinter = posPrinter;
            if (!win.CancelaAberturaTela)
            {
                win.ShowDialog();
                if (Config.IdnAbrirTelaMinimizada)
                    WindowState = WindowState.Maximized;
            }
        }

        /// <summary>
        /// The configuration is reloaded after the dialog closes, so the timer and the telemetry
        /// user follow any change.
        /// </summary>
        private void Configuracoes_Click(object sender, RoutedEventArgs e)
        {
            ConfigWindow win = new ConfigWindow();
            win.Owner = this;
            win.ShowDialog();
            carregaConfiguracoes();
        }

        private void Fechar_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Asks before running shutdown.exe with no delay. The application then closes whether the
        /// answer is Yes or No.
        /// </summary>
        private void Desligar_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Deseja desligar o computador?", "Atenção",
                MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                AzureApplicationInsights.Telemetry.TrackEvent("Windows Shutdown");
                Process.Start("shutdown.exe", "-s -t 00");
            }
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Called by the constructor and after ConfigWindow. When no row exists, it returns early
        /// and leaves the timer as it was. Any error is shown to the user and sent to telemetry.
        /// </summary>
        private void carregaConfiguracoes()
        {
            try
            {
                using (LocalDBContext ctx = new LocalDBContext())
                {
                    Config = ctx.Configuracoes.FirstOrDefault();
                    ConfiguracaoOK = Config != null;
                    ctx.Dispose();
                }

                if (!ConfiguracaoOK)
                    return;

                // Brings the timer in line with the integration setting; the IsEnabled checks
                // avoid starting or stopping it twice.
                if (Config.IdnHabilitarIntegracao)
                {
                    if (!dtmSincronizaComandas.IsEnabled)
                        dtmSincronizaComandas.Start();
                }
                else
                {
                    if (dtmSincronizaComandas.IsEnabled)
                        dtmSincronizaComandas.Stop();
                }

                // Telemetry user id is the CNPJ, or the razão social when the CNPJ is empty.
                if (!string.IsNullOrEmpty(Config.EmpresaCNPJ))
                    AzureApplicationInsights.Telemetry.Context.User.Id = Config.EmpresaCNPJ;
                else
                    AzureApplicationInsights.Telemetry.Context.User.Id = Config.EmpresaRazaoSocial;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao carregar as Configurações!\r\nDetalhes: " + ex.Message,
                    "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                AzureApplicationInsights.Telemetry.TrackException(ex);
            }
        }

        /// <summary>
        /// Builds and prints the daily sales report from today's local orders that are not
        /// cancelled. posPrinter is set to null after deactivation, so the next weighing window
        /// opening creates a new one.
        /// </summary>
        private void RelatorioDiario_Click(object sender, RoutedEventArgs e)
        {
            // Desativa PosPrinter se em operação, para não conflitar
            try
            {
                if (posPrinter != null)
                {
                    posPrinter.Desativar();
                    posPrinter = null;
                }
            }
            catch { }

            try
            {
                DadosRelatorio entrada = new DadosRelatorio();
                entrada.dscExtra1 = Config.DescricaoExtra1;
                entrada.dscExtra2 = Config.DescricaoExtra2;
                entrada.dscExtra3 = Config.DescricaoExtra3;
                entrada.dscExtra4 = Config.DescricaoExtra4;

                // The date is written into the SQL text as yyyy/MM/dd, and the CAST compares only
                // the date part of DataHora.
                DataTable dataTable = Funcoes.Get_DataTable(
                    "select * from tbl_Comandas where (CAST(DataHora as DATE) = '" + DateTime.Today.ToString("yyyy/MM/dd") + "') and (IdnCancelado = 0)");

                if (dataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Convert.ToDecimal throws on a DBNull Peso or Total, and the catch below
                        // reports that as a failure to load the orders.
                        decimal peso = Convert.ToDecimal(row["Peso"]);
                        decimal total = Convert.ToDecimal(row["Total"]);
                        // Quantity defaults to 1 when empty. Convert.ToInt32 rounds a decimal to
                        // the nearest whole number, with halves going to the even one, so 2.5
                        // counts as 2.
                        int qtd = 1;
                        string quantidadeStr = Convert.ToString(row["Quantidade"]);
                        if (!string.IsNullOrEmpty(quantidadeStr))
                            qtd = Convert.ToInt32(Convert.ToDecimal(quantidadeStr));

                        // Each row falls into exactly one group: refeição livre first, then
                        // extras, then buffet.
                        if (Convert.ToBoolean(row["IdnRefeicaoLivre"]))
                        {
                            entrada.qtdLivre += qtd;
                            entrada.pesoLivre += peso;
                            entrada.valorLivre += total;
                        }
                        else if (!string.IsNullOrEmpty(Convert.ToString(row["OpcaoExtra"])))
                        {
                            string extra = Convert.ToString(row["OpcaoExtra"]);
                            // Only the exact texts "EXTRA 1" to "EXTRA 4" match; any other
                            // non-empty OpcaoExtra is counted in no group. An extra always counts
                            // at least 1.
                            switch (extra)
                            {
                                case "EXTRA 1":
                                    entrada.qtdExtra1 += (qtd > 0 ? qtd : 1);
                                    entrada.pesoExtra1 += peso;
                                    entrada.valorExtra1 += total;
                                    break;
                                case "EXTRA 2":
                                    entrada.qtdExtra2 += (qtd > 0 ? qtd : 1);
                                    entrada.pesoExtra2 += peso;
                                    entrada.valorExtra2 += total;
                                    break;
                                case "EXTRA 3":
                                    entrada.qtdExtra3 += (qtd > 0 ? qtd : 1);
                                    entrada.pesoExtra3 += peso;
                                    entrada.valorExtra3 += total;
                                    break;
                                case "EXTRA 4":
                                    entrada.qtdExtra4 += (qtd > 0 ? qtd : 1);
                                    entrada.pesoExtra4 += peso;
                                    entrada.valorExtra4 += total;
                                    break;
                            }
                        }
                        else
                        {
                            // A buffet row always counts as one, whatever its Quantidade.
                            entrada.qtdBuffet++;
                            entrada.pesoBuffet += peso;
                            entrada.valorBuffet += total;
                        }
                    }
                }

                // The report is printed even when no row exists, with every total at zero.
                Funcoes.ImprimirRelatorioVendas(entrada, Config.EmpresaRazaoSocial, Config.ImpressoraNome);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao carregar as Comandas!\r\nDetalhes: " + ex.Message,
                    "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                AzureApplicationInsights.Telemetry.TrackException(ex);
            }
        }

        private void VisualizarVendas_Click(object sender, RoutedEventArgs e)
        {
            ComandasWindow win = new ComandasWindow();
            win.Owner = this;
            win.ShowDialog();
        }

        /// <summary>
        /// Opens the weighing window automatically when configured. The null event args are not
        /// read by AutoAtendimento_Click.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (ConfiguracaoOK)
            {
                if (Config.IdnAbrirTelaPesagemAutomaticamente)
                    AutoAtendimento_Click(this, null);
            }
        }
    }
}
