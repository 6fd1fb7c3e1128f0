using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Data.SqlClient;
using ACBrLib.PosPrinter;
using pelvaRa.ICMS.Classes;
using pelvaRa.LocalDB;

namespace pelvaRa
{
    public static class Funcoes
    {
        public static readonly string localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        public static readonly string drarazoPath = Path.Combine(localAppDataPath, "drarazo");
        public static readonly string pzeiPath = Path.Combine(drarazoPath, "pzEI");
        public static readonly string bancoDadosPath = Path.Combine(pzeiPath, "BancoDados");
        public static readonly string relatoriosPath = Path.Combine(pzeiPath, "Relatorios");
        public static readonly string LogPzeiPath = Path.Combine(pzeiPath, "LogPzei.txt");
        public static readonly string LogACBrPath = Path.Combine(pzeiPath, "LogACBr.txt");

        /// <summary>
        /// True when another process with this name runs besides the current one.
        /// </summary>
        public static bool IsProcessOpen(string nome)
        {
            return Process.GetProcessesByName(nome).Any(p => p.Id != Environment.ProcessId);
        }

        public static void GravarLog(LogEvent nivel, string texto)
        {
            File.AppendAllText(LogPzeiPath, $"{DateTime.Now:dd/MM/yyyy HH:mm:ss} [{nivel}] {texto}{Environment.NewLine}");
        }

        /// <summary>
        /// Creates the local database's tables when the database has none (the empty database
        /// shipped beside the exe).
        /// </summary>
        public static void VerificaAtualizacaoBD()
        {
            using (LocalDBContext db = new LocalDBContext())
            {
                db.Database.EnsureCreated();
            }
        }

        public static DataTable Get_DataTable(string sql)
        {
            DataTable dataTable = new DataTable();
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.connection_String))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, conn))
            {
                adapter.Fill(dataTable);
            }
            return dataTable;
        }

        /// <summary>
        /// The back-office database's connection string, kept in the settings.
        /// </summary>
        public static string ObterStringConexaoVallaRel()
        {
            using (LocalDBContext db = new LocalDBContext())
            {
                return db.Configuracoes.Select(c => c.StringConexaoVallaRel).FirstOrDefault();
            }
        }

        /// <summary>
        /// The scale models in the scale library's order: a model's index is its code there.
        /// </summary>
        public static List<string> ObterModeloBalancas()
        {
            return new List<string> { "Nenhum", "Filizola", "Toledo", "Toledo2090", "Toledo2180", "Urano", "LucasTec", "Magna",
                "Digitron", "Magellan", "UranoPOP", "Lider", "Rinnert", "Muller", "Saturno", "AFTS", "Generica", "Libratek",
                "MicheLetti", "Alfa", "Toledo9091_8530_8540", "WeightechWT1000", "MarelCG62XL", "WeightechWT3000_ABS",
                "Toledo2090N", "ToledoBCS21", "Precision", "DigitronUL", "LibraTekWT3000IR", "ToledoTi420",
                "WeightechWT27R_ETH", "Capital", "Marte" };
        }

        /// <summary>
        /// Reads the weight in kg from a scale reply such as "PESO L:  1,234 kg": the first number
        /// with a decimal comma or point. A reply with no such number reads as 0.
        /// </summary>
        public static double InterpretaPesoUranoPOP(string resposta)
        {
            Match numero = Regex.Match(RemoveCaracteres(resposta), @"\d+[,.]\d+");
            if (!numero.Success)
                return 0;
            return double.Parse(numero.Value.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Removes the control characters (STX, ETX, CR...) from a scale reply.
        /// </summary>
        public static string RemoveCaracteres(string texto)
        {
            return new string(texto.Where(c => !char.IsControl(c)).ToArray());
        }

        /// <summary>
        /// Check digit of the first 12 digits of an EAN-13: weights 1 and 3 alternately from the left.
        /// </summary>
        public static int CalculateChecksumEAN13(string codigo)
        {
            int soma = 0;
            for (int i = 0; i < 12; i++)
                soma += (codigo[i] - '0') * (i % 2 == 0 ? 1 : 3);
            return (10 - soma % 10) % 10;
        }

        /// <summary>
        /// Prints the ticket from the Comanda.frx template: on the POS printer when direto, else
        /// on the named printer.
        /// </summary>
        public static void ImprimirTicket(Comanda comanda, string impressoraNome, bool direto = false, Configuracoes config = null, ACBrPosPrinter posPrinter = null)
        {
            string texto = PreencherModelo("Comanda.frx", comanda);
            if (direto)
                posPrinter.Imprimir(texto + Environment.NewLine + "<ean13>" + comanda.codigoBarrasProduto + "</ean13>" + Environment.NewLine + "</corte_total>");
            else
                Imprimir(texto, impressoraNome, "Comanda " + comanda.numero);
        }

        public static void ImprimirRelatorioVendas(DadosRelatorio dados, string nomeEmpresa, string impressoraNome)
        {
            string texto = PreencherModelo("RelatorioVendas.frx", dados)
                .Replace("[nomeEmpresa]", nomeEmpresa)
                .Replace("[data]", DateTime.Today.ToString("dd/MM/yyyy"));
            Imprimir(texto, impressoraNome, "Relatório Diário");
        }

        /// <summary>
        /// Saves the camera frame as a JPG named by the ticket number, in a folder per day.
        /// </summary>
        public static void SalvarImagemComanda(Bitmap imagem, int numero)
        {
            string pasta = Path.Combine(pzeiPath, "Imagens", DateTime.Today.ToString("yyyy-MM-dd"));
            Directory.CreateDirectory(pasta);
            imagem.Save(Path.Combine(pasta, numero + ".jpg"), ImageFormat.Jpeg);
        }

        /// <summary>
        /// Reads a template from the reports folder and replaces each [campo] or [campo:formato]
        /// with that property of dados.
        /// </summary>
        private static string PreencherModelo(string arquivo, object dados)
        {
            string modelo = File.ReadAllText(Path.Combine(relatoriosPath, arquivo));
            return Regex.Replace(modelo, @"\[(\w+)(:[^\]]+)?\]", m =>
            {
                PropertyInfo campo = dados.GetType().GetProperty(m.Groups[1].Value);
                return campo == null ? m.Value : string.Format("{0" + m.Groups[2].Value + "}", campo.GetValue(dados));
            });
        }

        /// <summary>
        /// Prints the text on the named printer (the default one when no name is set). It runs on
        /// the UI thread, since the scale reads call it from a timer thread.
        /// </summary>
        private static void Imprimir(string texto, string impressoraNome, string titulo)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                PrintDialog printDialog = new PrintDialog();
                if (!string.IsNullOrEmpty(impressoraNome))
                    printDialog.PrintQueue = new LocalPrintServer().GetPrintQueue(impressoraNome);

                FlowDocument documento = new FlowDocument(new Paragraph(new Run(texto)));
                documento.FontFamily = new System.Windows.Media.FontFamily("Consolas");
                documento.FontSize = 11;
                documento.PagePadding = new Thickness(10);
                documento.ColumnWidth = printDialog.PrintableAreaWidth;
                printDialog.PrintDocument(((IDocumentPaginatorSource)documento).DocumentPaginator, titulo);
            });
        }
    }
}
