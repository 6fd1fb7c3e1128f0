/*
 * Runs a self-service weighing screen that turns each plate put on a scale into a numbered ticket,
 * saved to the local database and printed. A timer drives the reading loop. It either sends a
 * request byte over a serial port and handles the reply in DataReceived, or reads through the ACBr
 * scale library. A reading above about 10 g prices the plate by kilo or by a selected extra, then
 * waits until the plate is lifted before restarting the timer. Fixed-price meals and unweighed
 * extras are recorded directly from button clicks. A webcam can keep the latest frame so a photo
 * is stored with each ticket.
 */
using DevExpress.Garsator.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Documents;
using System.Windows.Input;
using pelvaRa.LocalDB;
using System.Timers;
using ACBrLib.PosPrinter;
using System.IO.Ports;
using System.Threading;
using pelvaRa.ICMS;
using pelvaRa.ICMS.Classes;
using System.Threading.Tasks;
using Funcoes = pelvaRa.Funcoes;

namespace pelvaRa
{
    /// <summary>
    /// Interaction logic for AutoAtendimento.xaml
    /// </summary>
    public partial class AutoAtendimento : Window
    {
        /// <summary>
        /// Settings passed in by the caller; every price fallback, device choice and on/off flag
        /// below is read from here.
        /// </summary>
        private LocalDB.Configuracoes Config { get; set; }
        /// <summary>
        /// Interval comes from TempoIntervaloLePeso. Each tick stops the timer, and the reading
        /// path starts it again when it finishes, so two readings never overlap.
        /// </summary>
        private System.Timers.Timer tmLePeso;
        /// <summary>
        /// Price per kilo for today, resolved once in carregaDados; used for the display and for
        /// kilo tickets.
        /// </summary>
        private decimal ValorKG;
        /// <summary>
        /// Price of the fixed-price meal for today; zero means it is not configured, which turns
        /// off both the button and the automatic switch from kilo pricing.
        /// </summary>
        private decimal ValorLivre;
        /// <summary>
        /// Extra chosen for the next weighing; nenhum means plain kilo pricing. gravarComanda reads
        /// it and the weighing paths reset it after each ticket.
        /// </summary>
        private TipoOpcaoItens TipoOpcaoExtraSel = TipoOpcaoItens.nenhum;
        SerialPort serialPort;
        /// <summary>
        /// Last raw text read from the serial port, shared by the DataReceived handler and the wait
        /// loop.
        /// </summary>
        private string RxString;
        /// <summary>
        /// Only extras whose button was actually shown are added, so a lookup for a hidden extra
        /// finds nothing.
        /// </summary>
        private List<DadosOpcaoExtra> ListaExtras = new List<DadosOpcaoExtra>();
        /// <summary>
        /// Single byte written to the scale to ask for a reading in serial mode.
        /// </summary>
        byte[] requisita = new byte[] { 0x04 };
        public ACBrLib.PosPrinter.ACBrPosPrinter posPrinter { get; set; }
        /// <summary>
        /// Set to true when the scale cannot be started, so the screen is marked as not usable.
        /// </summary>
        public bool CancelaAberturaTela = false;
        private AForge.Video.DirectShow.FilterInfoCollection videoDevices;
        private AForge.Video.DirectShow.VideoCaptureDevice videoSource;
        /// <summary>
        /// Most recent camera frame, replaced on the capture thread and read when a ticket is
        /// saved; always accessed under lockFrame.
        /// </summary>
        private System.Drawing.Bitmap lastFrame = null;
        private readonly object lockFrame = new object();

        /// <summary>
        /// Order matters: controls must exist before carregaDados fills the buttons, prices must be
        /// loaded before atualizaValores shows the kilo price, and the timer must exist before
        /// ativaBalanca attaches and starts it.
        /// </summary>
        public AutoAtendimento(LocalDB.Configuracoes config)
        {
            InitializeComponent();
            Config = config;

            // Verifica se abrir no modo minimizado
            if (Config.IdnAbrirTelaMinimizada)
            {
                this.WindowState = WindowState.Minimized;
                this.WindowStyle = WindowStyle.ToolWindow;
            }

            // Created here but not started; ativaBalanca starts it only if the scale comes up
            // without error.
            tmLePeso = new System.Timers.Timer(Config.TempoIntervaloLePeso);

            carregaDados();
            atualizaValores(0, 0);
            ativaBalanca();

            if (Config.IdnHabilitarGravacaoImagens && !string.IsNullOrEmpty(Config.NomeCamera))
                InitializeWebcam();
        }

        /// <summary>
        /// Opens the camera whose name exactly matches NomeCamera. If no video device or no match
        /// exists, nothing starts and lastFrame stays null, so tickets are saved without a photo.
        /// </summary>
        private void InitializeWebcam()
        {
            videoDevices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);

            if (videoDevices.Count > 0)
            {
                // Obtenha a lista de dispositivos de vídeo disponíveis
                var availableDevices = videoDevices.Cast<AForge.Video.DirectShow.FilterInfo>().ToList();

                // Selecione o dispositivo de vídeo pelo nome
                var selectedDevice = availableDevices.FirstOrDefault(device => device.Name == Config.NomeCamera);

                if (selectedDevice != null)
                {
                    videoSource = new AForge.Video.DirectShow.VideoCaptureDevice(selectedDevice.MonikerString);
                    videoSource.NewFrame += VideoSource_NewFrame;
                    videoSource.Start();
                }
            }
        }

        /// <summary>
        /// Raised on the capture thread for every frame. The frame is cloned so this window owns
        /// its own bitmap, and the old one is disposed under the lock so gravarComanda never reads
        /// a bitmap while it is being replaced.
        /// </summary>
        private void VideoSource_NewFrame(object sender, AForge.Video.NewFrameEventArgs eventArgs)
        {
            lock (lockFrame)
            {
                // Libere a imagem antiga se ela existir
                lastFrame?.Dispose();

                // Clone a nova imagem e armazene-a
                lastFrame = (System.Drawing.Bitmap)eventArgs.Frame.Clone();
            }
        }

        /// <summary>
        /// Resolves today's prices and shows only the options that can be sold. An extra needs its
        /// show flag, a non-blank description and a price above zero. For example, Extra2 enabled
        /// with price 0 stays hidden and is left out of ListaExtras.
        /// </summary>
        private void carregaDados()
        {
            ValorKG = carregaValor(TipoOpcaoItens.opcaoKG);
            ValorLivre = carregaValor(TipoOpcaoItens.opcaoLivre);

            // *** OPÇÕES EXTRAS
            Boolean idnColunaBotoesVisible = false;
            if (Config.IdnHabilitarRefeicaoLivreTela)
            {
                idnColunaBotoesVisible = true;
                btnRefeicaoLivre.Visibility = Visibility.Visible;
                // Button text is the description, a line break, then the price with two decimals,
                // e.g. "R$ 25.00".
                btnRefeicaoLivre.Content = new TextBlock { Inlines = { Config.DescricaoLivre, new LineBreak(), $"R$ {ValorLivre:0.00}" }, TextAlignment = TextAlignment.Center };
            }

            if (Config.IdnExibirExtra1 && !string.IsNullOrWhiteSpace(Config.DescricaoExtra1))
            {
                decimal ValorExtra = carregaValor(TipoOpcaoItens.opcaoExtra1);
                if (ValorExtra > 0)
                {
                    idnColunaBotoesVisible = true;
                    btnExtra1.Visibility = Visibility.Visible;
                    btnExtra1.Content = new TextBlock { Inlines = { Config.DescricaoExtra1, new LineBreak(), $"R$ {ValorExtra:0.00}" }, TextAlignment = TextAlignment.Center };
                    ListaExtras.Add(new DadosOpcaoExtra { TipoExtra = TipoOpcaoItens.opcaoExtra1, NumeroExtra = 1, Descricao = Config.DescricaoExtra1, Valor = ValorExtra, IdnPesar = Config.IdnPesarExtra1, CodigoERPExtra = Config.CodigoERPExtra1 ?? 0 });
                }
            }

            if (Config.IdnExibirExtra2 && !string.IsNullOrWhiteSpace(Config.DescricaoExtra2))
            {
                decimal ValorExtra = carregaValor(TipoOpcaoItens.opcaoExtra2);
                if (ValorExtra > 0)
                {
                    idnColunaBotoesVisible = true;
                    btnExtra2.Visibility = Visibility.Visible;
                    btnExtra2.Content = new TextBlock { Inlines = { Config.DescricaoExtra2, new LineBreak(), $"R$ {ValorExtra:0.00}" }, TextAlignment = TextAlignment.Center };
                    ListaExtras.Add(new DadosOpcaoExtra { TipoExtra = TipoOpcaoItens.opcaoExtra2, NumeroExtra = 2, Descricao = Config.DescricaoExtra2, Valor = ValorExtra, IdnPesar = Config.IdnPesarExtra2, CodigoERPExtra = Config.CodigoERPExtra2 ?? 0 });
                }
            }

            if (Config.IdnExibirExtra3 && !string.IsNullOrWhiteSpace(Config.DescricaoExtra3))
            {
                decimal ValorExtra = carregaValor(TipoOpcaoItens.opcaoExtra3);
                if (ValorExtra > 0)
                {
                    idnColunaBotoesVisible = true;
                    btnExtra3.Visibility = Visibility.Visible;
                    btnExtra3.Content = new TextBlock { Inlines = { Config.DescricaoExtra3, new LineBreak(), $"R$ {ValorExtra:0.00}" }, TextAlignment = TextAlignment.Center };
                    ListaExtras.Add(new DadosOpcaoExtra { TipoExtra = TipoOpcaoItens.opcaoExtra3, NumeroExtra = 3, Descricao = Config.DescricaoExtra3, Valor = ValorExtra, IdnPesar = Config.IdnPesarExtra3, CodigoERPExtra = Config.CodigoERPExtra3 ?? 0 });
                }
            }

            if (Config.IdnExibirExtra4 && !string.IsNullOrWhiteSpace(Config.DescricaoExtra4))
            {
                decimal ValorExtra = carregaValor(TipoOpcaoItens.opcaoExtra4);
                if (ValorExtra > 0)
                {
                    idnColunaBotoesVisible = true;
                    btnExtra4.Visibility = Visibility.Visible;
                    btnExtra4.Content = new TextBlock { Inlines = { Config.DescricaoExtra4, new LineBreak(), $"R$ {ValorExtra:0.00}" }, TextAlignment = TextAlignment.Center };
                    ListaExtras.Add(new DadosOpcaoExtra { TipoExtra = TipoOpcaoItens.opcaoExtra4, NumeroExtra = 4, Descricao = Config.DescricaoExtra4, Valor = ValorExtra, IdnPesar = Config.IdnPesarExtra4, CodigoERPExtra = Config.CodigoERPExtra4 ?? 0 });
                }
            }

            // Se não tiver nenhum botão visível então oculta coluna de Botões
            if (idnColunaBotoesVisible == false)
                columnBotoes.Width = new GridLength(0);
        }
        /// <summary>
        /// Looks for a price row in the local database for today's weekday and option. The weekday
        /// is taken as its number in text form, Sunday "0" through Saturday "6". For example, on a
        /// Wednesday "3" is searched inside DiasSemana, so a row with "1,3,5" applies. With no
        /// matching row, the matching fixed price from Config is used, and a null fallback gives 0.
        /// </summary>
        private decimal carregaValor(TipoOpcaoItens opcao)
        {
            decimal retorno = new decimal();
            string diaSemana = ((int)DateTime.Today.DayOfWeek).ToString();
            using (var ctx = new LocalDBContext())
            {
                // The first matching row wins, so when several rows cover the same day and option,
                // only one of them is used.
                LocalDB.ConfiguracoesValor opcaoValor = ctx.ConfiguracoesValor.Where(c => c.DiasSemana.Contains(diaSemana) && c.IndTipoOpcao == opcao.ToString()).FirstOrDefault();
                if (opcaoValor != null)
                    retorno = opcaoValor.Valor;
                else
                {
                    // nenhum has no case, so it falls through and returns 0.
                    switch (opcao)
                    {
                        case TipoOpcaoItens.opcaoKG:
                            retorno = Config.PrecoKg ?? 0;
                            break;
                        case TipoOpcaoItens.opcaoLivre:
                            retorno = Config.PrecoLivre ?? 0;
                            break;
                        case TipoOpcaoItens.opcaoExtra1:
                            retorno = Config.ValorExtra1 ?? 0;
                            break;
                        case TipoOpcaoItens.opcaoExtra2:
                            retorno = Config.ValorExtra2 ?? 0;
                            break;
                        case TipoOpcaoItens.opcaoExtra3:
                            retorno = Config.ValorExtra3 ?? 0;
                            break;
                        case TipoOpcaoItens.opcaoExtra4:
                            retorno = Config.ValorExtra4 ?? 0;
                            break;
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Shuts down the reading loop, the port and the camera before the window closes.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Parar tmLePeso
            tmLePeso.Stop();
            // Unhooked after stopping so a tick that is already queued cannot start a new read on
            // a port that is closing.
            tmLePeso.Elapsed -= TmLePeso_Elapsed;

            VerificaGravarLog(LogEvent.Info, "FechaTelaPesagem");

            // *** SISTEMA SETOR
            if (Config.IdnComunicaPortaSerial)
            {
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
                // Closing the port also makes the IsOpen check in aguardarRespostaPeso end its
                // loop.
                if (serialPort.IsOpen)
                    serialPort.Close();
            }
            else
            {
                // *** SISTEMA ANTIGO
            }
            if (videoSource != null && videoSource.IsRunning)
            {
                videoSource.SignalToStop();
                // Waits for the capture thread to end so no frame arrives after the window is
                // gone.
                videoSource.WaitForStop();
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// The price label always shows the kilo price, even when the ticket is charged as an extra
        /// or as a fixed-price meal. Weight uses three decimals, money uses two.
        /// </summary>
        private void atualizaValores(decimal peso, decimal total)
        {
            lblPreco.Content = string.Format("R$ {0:N2}", ValorKG);
            lblPeso.Content = string.Format("{0:N3} kg", peso);
            lblTotal.Content = string.Format("R$ {0:N2}", total);
        }

        // *** ATIVA/DESATIVA BALANÇA (PRINCIPAL)
        #region Ativa e Desativa Balança e Leitura do Peso       
        private void ativaBalanca()
        {
            try
            {
                // *** SISTEMA SETOR
                if (Config.IdnComunicaPortaSerial)
                {
                    // Port name and baud rate come from settings; the baud text must parse as an
                    // int or the catch below marks the screen as cancelled.
                    serialPort = new SerialPort(Config.BalancaPorta, int.Parse(Config.BalancaVelocidade), Parity.None, 8, StopBits.One); // Envio com espectativa de recebimento
                    if (!serialPort.IsOpen)
                        serialPort.Open();

                    // Replies to the request byte arrive through this handler on a thread pool
                    // thread.
                    serialPort.DataReceived += SerialPort_DataReceived;
                }
                else
                {
                    // *** SISTEMA ANTIGO
                    // Ativar componente balança antes de ler o peso
                    int retAtivar = ACBrBal.BAL_Inicializar("", "");

                    // Obtem o Index do Modelo de Balança no ACBr
                    string sBalancaModelo = Funcoes.ObterModeloBalancas().IndexOf(Config.BalancaModelo).ToString();

                    // Define a Porta utilizada pelo ACBr
                    retAtivar = ACBrBal.BAL_ConfigGravarValor("BAL", "Porta", Config.BalancaPorta);
                    // Define o Modelo de balança utilizada pelo ACBr
                    retAtivar = ACBrBal.BAL_ConfigGravarValor("BAL", "Modelo", sBalancaModelo);
                    // Define a velocidade da porta      
                    retAtivar = ACBrBal.BAL_ConfigGravarValor("BAL_Device", "Baud", Config.BalancaVelocidade);
                    // Define o arquivo de log no ACBr
                    if (Config.IdnHabilitarGravacaoLog)
                        retAtivar = ACBrBal.BAL_ConfigGravarValor("BAL", "ArqLog", Funcoes.LogACBrPath);
                    // Desabilitar log
                    else
                        retAtivar = ACBrBal.BAL_ConfigGravarValor("BAL", "ArqLog", string.Empty);

                    // Activated once here only to check the settings. The scale is deactivated
                    // right away, and lePeso activates it again on every reading.
                    retAtivar = ACBrBal.BAL_Ativar();
                    if (retAtivar != 0)
                    {
                        CancelaAberturaTela = true;
                        MessageBox.Show($"Falha ao ativar Balança!\r\nRetorno: {retAtivar}", "Erro", MessageBoxButton.OK, MessageBoxImage.Warning);
                        // Returning before the timer starts means no reading ever takes place on
                        // this screen.
                        return;
                    }

                    // Desativa Balança
                    int retDesativar = ACBrBal.BAL_Desativar();
                }

                // Reached only when setup succeeded in either mode.
                tmLePeso.Elapsed += TmLePeso_Elapsed;
                tmLePeso.Start();

                VerificaGravarLog(LogEvent.Info, "AtivaBalanca");
            }
            catch (Exception ex)
            {
                CancelaAberturaTela = true;
                Funcoes.GravarLog(LogEvent.Error, "AtivaBalanca: " + ex.Message);
                MessageBox.Show("Erro ao ativar Balança!\r\nDetalhes: " + ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                AzureApplicationInsights.Telemetry.TrackException(ex);
            }
        }

        /// <summary>
        /// Runs on a thread pool thread. Stopping first keeps the interval from firing again while
        /// a slow read or a whole weighing is still in progress.
        /// </summary>
        private void TmLePeso_Elapsed(object sender, ElapsedEventArgs e)
        {
            tmLePeso.Stop();
            if (Config.IdnComunicaPortaSerial)
                lePesoSerial();
            else
                lePeso();
        }

        /// <summary>
        /// Handles the reply to the request byte. A weight above 0.010 kg registers a ticket.
        /// Anything else, including text the parser cannot read as a weight, restarts the timer so
        /// another request is sent on the next tick.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            RxString = serialPort.ReadExisting();
            VerificaGravarLog(LogEvent.Info, "DataReceived: " + Funcoes.RemoveCaracteres(RxString));
            double peso = Funcoes.InterpretaPesoUranoPOP(RxString);
            if (peso > 0.010)
            {
                // Kept so the close link can see that a plate is still on the scale.
                UltimoPesoLido = peso;
                registrarComandaSerial((decimal)peso);
            }
            else
                tmLePeso.Start(); // Inicializar componente
        }
        /// <summary>
        /// Only sends the request; the weight comes back later through DataReceived or is read by
        /// the wait loop.
        /// </summary>
        private void lePesoSerial()
        {
            serialPort.Write(requisita, 0, 1);
        }

        /// <summary>
        /// Runs from the DataReceived thread, so every screen change goes through
        /// Dispatcher.Invoke. The steps are: show the values, save and print, reset the extra, wait
        /// for the plate to be lifted, clear the screen, then restart the timer.
        /// </summary>
        private async void registrarComandaSerial(decimal peso)
        {
            Dispatcher.Invoke(() =>
            {
                atualizaValores(peso, peso * ValorKG); // Atualiza tela com valores
            });

            // Called directly on this thread; gravarComanda catches its own errors, so a failed
            // save still lets the wait for the plate go on.
            gravarComanda(peso);

            Dispatcher.Invoke(() =>
            {
                // Atualiza tela com Status
                lblStatus.Content = "Pronto! Retire o Prato...";
                // Desmarca opções Extras
                if (TipoOpcaoExtraSel != TipoOpcaoItens.nenhum)
                {
                    TipoOpcaoExtraSel = TipoOpcaoItens.nenhum;
                    desmarcarBotoesExtras();
                }
            });

            // Detached during the wait so the handler does not consume the bytes that the loop
            // reads with ReadExisting, and so the reading of the same plate does not register a
            // second ticket.
            serialPort.DataReceived -= SerialPort_DataReceived;
            // The loop uses Thread.Sleep with no await inside, so the whole wait runs on this
            // thread before the next line runs.
            await aguardarRespostaPeso();
            serialPort.DataReceived += SerialPort_DataReceived;

            // Atualiza tela com valores zerados
            Dispatcher.Invoke(() =>
            {
                atualizaValores(0, 0);
            });

            // Atualiza tela com Status
            Dispatcher.Invoke(() =>
            {
                lblStatus.Content = "Coloque o prato sobre a Balança...";
            });

            tmLePeso.Start(); // Inicializar componente
        }

        // *** Assincrono
        private double UltimoPesoLido;
        /// <summary>
        /// Polls every 200 ms until a reading of 0.010 kg or less shows the plate lifted. This way the
        /// same plate is not charged twice before it is lifted, and an empty read sends a new
        /// request. The loop also ends if the port was closed by leaving the screen.
        /// </summary>
        private async Task aguardarRespostaPeso()
        {
            // -1 marks "no reading yet", so the loop needs at least one parsed reply before it can
            // end.
            UltimoPesoLido = -1;
            lePesoSerial();
            while ((UltimoPesoLido == -1) || (UltimoPesoLido > 0.010))
            {
                Thread.Sleep(200);
                if (!serialPort.IsOpen)
                {
                    // Se saiu da tela fecha a operação.
                    break;
                }
                // Any text read is parsed, and a reply that does not parse above 0.010 ends the
                // wait. An empty read sends another request.
                RxString = serialPort.ReadExisting();
                if (!string.IsNullOrEmpty(RxString))
                    UltimoPesoLido = Funcoes.InterpretaPesoUranoPOP(RxString);
                else
                    lePesoSerial();
            }
        }
        /// <summary>
        /// Reads the scale through ACBr and, for a plate, follows the same steps as the serial
        /// path. This method also waits for removal itself, polling every 2 s, and it always
        /// restarts the timer at the end, even after an error.
        /// </summary>
        private void lePeso()
        {
            try
            {
                // Ativar componente balança antes de ler o peso
                int retAtivar = ACBrBal.BAL_Ativar();
                // Verifica se porta está em uso
                if (retAtivar == -10)
                {
                    // The banner is shown only on a change of state, so the UI thread is not
                    // called on every tick.
                    if (!tbFalhaComunicacao.IsVisible)
                        Dispatcher.Invoke(() =>
                        {
                            tbFalhaComunicacao.Visibility = Visibility.Visible;
                        });
                }
                else
                {
                    if (tbFalhaComunicacao.IsVisible)
                        Dispatcher.Invoke(() =>
                        {
                            tbFalhaComunicacao.Visibility = Visibility.Collapsed;
                        });
                }

                // Ler peso
                double nPeso = 0;
                // Waits up to 1000 for a weight. The result is in nPeso, which stays 0 if nothing
                // is read.
                int retLePeso = ACBrBal.BAL_LePeso(1000, ref nPeso);

                // Desativa Balança
                int retDesativar = ACBrBal.BAL_Desativar();

                VerificaGravarLog(LogEvent.Info, $"{"BAL_Ativar:"} {retAtivar}");
                VerificaGravarLog(LogEvent.Info, $"{"LePesoACBR:"} {nPeso} ({retLePeso})");
                VerificaGravarLog(LogEvent.Info, $"{"BAL_Desativar:"} {retDesativar}");

                // Example: 0.480 kg at 60.00 per kilo shows 28.80 as the total; 0.008 kg falls
                // into the else branch and only clears the display.
                decimal peso = (decimal)nPeso;
                if (peso > 0.01M)
                {
                    Dispatcher.Invoke(() =>
                    {
                        atualizaValores(peso, peso * ValorKG); // Atualiza tela com valores
                    });

                    gravarComanda(peso); // Grava Comanda

                    // Atualiza tela com Status
                    Dispatcher.Invoke(() =>
                    {
                        lblStatus.Content = "Pronto! Retire o Prato...";
                        // Desmarca opções Extras
                        if (TipoOpcaoExtraSel != TipoOpcaoItens.nenhum)
                        {
                            TipoOpcaoExtraSel = TipoOpcaoItens.nenhum;
                            desmarcarBotoesExtras();
                        }
                    });

                    AzureApplicationInsights.Telemetry.TrackEvent("LePeso");

                    // Aguarda o peso ser retirado
                    ACBrBal.BAL_Ativar();
                    // Lower threshold than the 0.01 kg used to start a ticket; the loop waits
                    // until the reading is 0.004 kg or less.
                    while (nPeso > 0.004)
                    {
                        Thread.Sleep(2000);
                        retLePeso = ACBrBal.BAL_LePeso(1000, ref nPeso);
                    }
                    ACBrBal.BAL_Desativar();

                    // Atualiza tela com valores zerados
                    Dispatcher.Invoke(() =>
                    {
                        atualizaValores(0, 0);
                    });

                    // Atualiza tela com Status
                    Dispatcher.Invoke(() =>
                    {
                        lblStatus.Content = "Coloque o prato sobre a Balança...";
                    });
                }
                else
                {
                    // With no plate, the display is reset to zero on every tick.
                    Dispatcher.Invoke(() =>
                    {
                        atualizaValores(0, 0);
                    });
                }
            }
            catch (Exception ex)
            {
                Funcoes.GravarLog(LogEvent.Error, "LePesoACBR: " + ex.Message);
                MessageBox.Show("Erro ao ler o peso!\r\nDetalhes: " + ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                AzureApplicationInsights.Telemetry.TrackException(ex);
            }
            // Outside try/catch, so the loop goes on after a failed read. An error shows a message
            // box on this thread before the restart.
            tmLePeso.Start(); // Inicializar componente
        }
        #endregion

        // *** GERAÇÃO COMANDA    
        private void gravarComanda(decimal pesoInf, bool livreInf = false, int quantidadeLivreExtra = 1)
        {
            try
            {
                bool idnLivre = livreInf;
                DateTime data = DateTime.Now;
                string descricaoExtra = string.Empty;
                int quantidade = 0;
                decimal preco = 0;
                decimal total = 0;
                string opcaoExtra = string.Empty;
                int codigoERPExtra = 0;

                // Fixed-price meal: the weight is not used. Example: 3 meals at 25.00 give preco
                // 25.00, quantidade 3, total 75.00.
                if (idnLivre)
                {
                    descricaoExtra = "BUFFET LIVRE";
                    quantidade = quantidadeLivreExtra;
                    preco = ValorLivre;
                    total = (ValorLivre * quantidade);
                    codigoERPExtra = Config.CodigoERPLivre ?? 0;
                }
                else
                {
                    // *** Verifica se tipo da Comanda...
                    if (TipoOpcaoExtraSel == TipoOpcaoItens.nenhum)
                    {
                        // *** É Kilo
                        total = Decimal.Round(pesoInf * ValorKG, 2);
                        // The kilo total is replaced by the fixed price when it is higher.
                        // Example: 0.750 kg at 60.00 is 45.00; with ValorLivre 40.00 the ticket
                        // becomes BUFFET LIVRE at 40.00, quantity 1. At 0.500 kg the total is
                        // 30.00 and stays BUFFET KG with quantity 0.
                        if (ValorLivre > 0 && !Config.IdnDesabilitaLivreAutomatico)
                        {
                            if (total > ValorLivre)
                            {
                                descricaoExtra = "BUFFET LIVRE";
                                idnLivre = true;
                                preco = ValorLivre;
                                total = ValorLivre;
                                quantidade = 1;
                                codigoERPExtra = Config.CodigoERPLivre ?? 0;
                            }
                            else
                            {
                                descricaoExtra = "BUFFET KG";
                                preco = ValorKG;
                                codigoERPExtra = Config.CodigoERPKg ?? 0;
                            }
                        }
                        else
                        {
                            descricaoExtra = "BUFFET KG";
                            preco = ValorKG;
                            codigoERPExtra = Config.CodigoERPKg ?? 0;
                        }
                    }
                    else
                    {
                        // *** É Extras
                        DadosOpcaoExtra opcaoExtraSelec = obterTipoOpcaoExtra();
                        // Looks up the selected extra in ListaExtras; an extra that is not listed
                        // stops here without saving or printing.
                        if (opcaoExtraSelec != null)
                        {
                            descricaoExtra = opcaoExtraSelec.Descricao.ToUpper();
                            opcaoExtra = $"EXTRA {opcaoExtraSelec.NumeroExtra.ToString()}";
                            preco = opcaoExtraSelec.Valor;
                            codigoERPExtra = opcaoExtraSelec.CodigoERPExtra;
                            // A weighed extra is priced by weight, e.g. 0.300 kg at 50.00 gives
                            // 15.00 with quantity 0. An unweighed extra is priced by count, e.g. 2
                            // at 8.00 gives 16.00.
                            if (opcaoExtraSelec.IdnPesar)
                                total = Decimal.Round(pesoInf * opcaoExtraSelec.Valor, 2);
                            else
                            {
                                quantidade = quantidadeLivreExtra;
                                total = opcaoExtraSelec.Valor * quantidade;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Erro ao obter Opção Extra selecionada!", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                    }
                }

                // Obtém o últimoNumero da Comanda + 1
                int numero = 1;
                using (var ctx = new LocalDBContext())
                {
                    // Numbering restarts each day. The newest ticket of today by Id gives the next
                    // number, e.g. 41 gives 42. With no ticket today yet, NumeroInicialComanda is
                    // used, or 1 when it is null.
                    LocalDB.Comandas c = ctx.Comandas.Where(c => c.DataHora.Date == DateTime.Today).OrderByDescending(c => c.Id).FirstOrDefault();
                    if (c != null)
                        numero = c.Numero + 1;
                    else
                        numero = Config.NumeroInicialComanda ?? 1;
                    LocalDB.Comandas obj = new LocalDB.Comandas();
                    obj.DataHora = data;
                    obj.Numero = numero;
                    obj.Peso = pesoInf;
                    obj.Preco = preco;
                    obj.Total = total;
                    obj.IdnRefeicaoLivre = idnLivre;
                    // New tickets start unsynced and not cancelled, and the sync counters are set
                    // to zero for the process that sends them on.
                    obj.QtdTentativasSincronizacao = 0;
                    obj.DescricaoExtra = descricaoExtra;
                    obj.OpcaoExtra = (!string.IsNullOrEmpty(opcaoExtra) ? opcaoExtra : null);
                    obj.Quantidade = quantidade;
                    obj.IdnCancelado = false;
                    obj.IdnSincronizadoCancelamento = false;

                    ctx.Comandas.Add(obj);
                    // Saved before printing, so a printing error in the catch below still leaves
                    // the ticket recorded.
                    ctx.SaveChanges();

                }
                // ***

                var ean13 = "2" + codigoERPExtra.ToString().PadLeft(4, '0') + ((int)(total * 100)).ToString().PadLeft(7, '0');
                // Builds a 12-digit code: "2", the ERP code padded to 4 digits, and the total in
                // cents padded to 7; then the check digit is added. Example: code 12 and total
                // 23.45 give "200120002345" before the check digit.
                ean13 += Funcoes.CalculateChecksumEAN13(ean13).ToString();

                // numeroCodigoBarras pads the number to three digits, e.g. 7 becomes "007".
                // dscQuantidade is "3X" for three items and empty when quantidade is 0, as on kilo
                // tickets.
                Comanda comanda = new Comanda
                {
                    numero = numero,
                    numeroCodigoBarras = numero.ToString().PadLeft(3, '0'),
                    dataHora = data,
                    peso = pesoInf,
                    preco = preco,
                    total = total,
                    quantidade = quantidade,
                    dscQuantidade = (quantidade > 0 ? quantidade.ToString() + "X" : string.Empty),
                    dscBuffetLivre = descricaoExtra,
                    nomeEmpresa = Config.EmpresaRazaoSocial,
                    cnpjEmpresa = Config.EmpresaCNPJ,
                    codigoBarrasProduto = ean13
                };
                // *** IMPRIME COMANDA
                if (Config.ModoImpressaoTicket == "Direto")
                    Funcoes.ImprimirTicket(comanda, Config.ImpressoraNome, true, Config, this.posPrinter);
                else
                    Funcoes.ImprimirTicket(comanda, Config.ImpressoraNome);

                // *** GRAVA FOTO COMANDA
                if (Config.IdnHabilitarGravacaoImagens)
                {
                    // Same lock as the capture handler, so the frame cannot be disposed while it
                    // is written to disk; the file is tied to the ticket number.
                    lock (lockFrame)
                    {
                        if (lastFrame != null)
                        {
                            // Salvar a última imagem capturada da câmera em arquivo JPG
                            Funcoes.SalvarImagemComanda(lastFrame, numero);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Funcoes.GravarLog(LogEvent.Error, "GravarComanda: " + ex.Message);
                MessageBox.Show("Erro ao salvar Comanda!\r\nDetalhes: " + ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                AzureApplicationInsights.Telemetry.TrackException(ex);
            }
        }
        /// <summary>
        /// In serial mode, closing is allowed only when the last stored reading is exactly 0, which
        /// is also the state before any plate was read. In ACBr mode the window always closes.
        /// </summary>
        private void DrarazoLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Config.IdnComunicaPortaSerial && UltimoPesoLido != 0)
            {
                MessageBox.Show("Retire o Peso da Balança antes de fechar a tela!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
                this.Close();
        }

        private void btnMarmitaKg_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Records fixed-price meals without the scale. A price of 0 only shows a warning. When the
        /// quantity window is enabled, a quantity of 0 from it means the user cancelled and nothing
        /// is saved.
        /// </summary>
        private void btnRefeicaoLivre_Click(object sender, RoutedEventArgs e)
        {
            if (ValorLivre == 0)
            {
                MessageBox.Show("Valor da Refeição Livre não configurada!", "Erro", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                int qntRefeicao = 1;
                if (Config.IdnAbrirTelaDefinirQuantidadeLivres)
                {
                    // *** Abre Tela para definir quantidade Refeicao Livre
                    RefeicaoLivreWindow refeicaoLivreWindow = new RefeicaoLivreWindow();
                    refeicaoLivreWindow.Owner = this;
                    refeicaoLivreWindow.ShowDialog();
                    if (refeicaoLivreWindow.Quantidade == 0)
                        return;//Cancelado Usuário
                    qntRefeicao = refeicaoLivreWindow.Quantidade;
                }
                gravarComanda(0, true, qntRefeicao); // Grava Comanda
            }
        }

        /// <summary>
        /// Clicking the selected extra again turns the selection back to kilo pricing; clicking
        /// another one selects it and runs the follow-up for that extra type.
        /// </summary>
        private void btnExtra1_Click(object sender, RoutedEventArgs e)
        {
            if (TipoOpcaoExtraSel == TipoOpcaoItens.opcaoExtra1)
                TipoOpcaoExtraSel = TipoOpcaoItens.nenhum;
            else
            {
                TipoOpcaoExtraSel = TipoOpcaoItens.opcaoExtra1;
                depoisSelecionarExtra();
            }
        }

        private void btnExtra2_Click(object sender, RoutedEventArgs e)
        {
            if (TipoOpcaoExtraSel == TipoOpcaoItens.opcaoExtra2)
                TipoOpcaoExtraSel = TipoOpcaoItens.nenhum;
            else
            {
                TipoOpcaoExtraSel = TipoOpcaoItens.opcaoExtra2;
                depoisSelecionarExtra();
            }
        }

        private void btnExtra3_Click(object sender, RoutedEventArgs e)
        {
            if (TipoOpcaoExtraSel == TipoOpcaoItens.opcaoExtra3)
                TipoOpcaoExtraSel = TipoOpcaoItens.nenhum;
            else
            {
                TipoOpcaoExtraSel = TipoOpcaoItens.opcaoExtra3;
                depoisSelecionarExtra();
            }
        }

        private void btnExtra4_Click(object sender, RoutedEventArgs e)
        {
            if (TipoOpcaoExtraSel == TipoOpcaoItens.opcaoExtra4)
                TipoOpcaoExtraSel = TipoOpcaoItens.nenhum;
            else
            {
                TipoOpcaoExtraSel = TipoOpcaoItens.opcaoExtra4;
                depoisSelecionarExtra();
            }
        }
        /// <summary>
        /// Returns null when the current selection is nenhum or not in ListaExtras.
        /// </summary>
        private DadosOpcaoExtra obterTipoOpcaoExtra()
        {
            return ListaExtras.Where(c => c.TipoExtra == TipoOpcaoExtraSel).FirstOrDefault();
        }
        /// <summary>
        /// An unweighed extra is recorded at once with a count and then deselected, so the next
        /// plate goes back to kilo pricing. A weighed extra stays selected and only the other
        /// buttons are unchecked; the next weighing uses it and then clears the selection. A count
        /// of 0 from the quantity window saves nothing but still deselects.
        /// </summary>
        private void depoisSelecionarExtra()
        {
            // *** Verifica se opção selecionada é Pesada ou Quantidade
            if (!obterTipoOpcaoExtra().IdnPesar)
            {
                int quantidade = 1;
                // *** É uma opção Quantidade
                if (Config.IdnAbrirTelaDefinirQuantidadeLivres)
                {
                    // *** Abre tela para definir a quantidade do Extra não Pesada
                    RefeicaoLivreWindow refeicaoLivreWindow = new RefeicaoLivreWindow();
                    refeicaoLivreWindow.Owner = this;
                    refeicaoLivreWindow.ShowDialog();
                    quantidade = refeicaoLivreWindow.Quantidade;
                }
                if (quantidade > 0)
                    gravarComanda(0, false, quantidade); // Grava Comanda
                // Desmarca opções Extras
                TipoOpcaoExtraSel = TipoOpcaoItens.nenhum;
                desmarcarBotoesExtras();
            }
            else
            {
                // *** Opção Pesada...
                // *** Desmarca opções Extras
                desmarcarBotoesExtras();
            }
        }
        /// <summary>
        /// Keeps only the selected extra's button checked. With nenhum, the default case unchecks
        /// all four, which is why the callers reset the selection before calling this.
        /// </summary>
        private void desmarcarBotoesExtras()
        {
            // A outra opção diferente da selecionada pelo usuário
            switch (TipoOpcaoExtraSel)
            {
                case TipoOpcaoItens.opcaoExtra1:
                    btnExtra2.IsChecked = false;
                    btnExtra3.IsChecked = false;
                    btnExtra4.IsChecked = false;
                    break;
                case TipoOpcaoItens.opcaoExtra2:
                    btnExtra1.IsChecked = false;
                    btnExtra3.IsChecked = false;
                    btnExtra4.IsChecked = false;
                    break;
                case TipoOpcaoItens.opcaoExtra3:
                    btnExtra1.IsChecked = false;
                    btnExtra2.IsChecked = false;
                    btnExtra4.IsChecked = false;
                    break;
                case TipoOpcaoItens.opcaoExtra4:
                    btnExtra1.IsChecked = false;
                    btnExtra2.IsChecked = false;
                    btnExtra3.IsChecked = false;
                    break;
                default:
                    btnExtra1.IsChecked = false;
                    btnExtra2.IsChecked = false;
                    btnExtra3.IsChecked = false;
                    btnExtra4.IsChecked = false;
                    break;
            }
        }

        /// <summary>
        /// Info entries go through this check. Errors elsewhere call Funcoes.GravarLog directly, so
        /// they are written even when logging is turned off.
        /// </summary>
        private void VerificaGravarLog(LogEvent Level, string LogString)
        {
            if (Config.IdnHabilitarGravacaoLog)
                Funcoes.GravarLog(Level, LogString);
        }
    }
}
