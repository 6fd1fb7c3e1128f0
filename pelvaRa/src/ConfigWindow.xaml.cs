using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using DevExpress.Garsator.Core;
using pelvaRa.LocalDB;

namespace pelvaRa
{
    /// <summary>
    /// The settings screen over the first Configuracoes row; Salvar creates the row when none
    /// exists yet.
    /// </summary>
    public partial class ConfigWindow : Window
    {
        private Configuracoes Config;

        public ConfigWindow()
        {
            InitializeComponent();
            // Bindings parse numbers in the window's language, so it follows the machine's culture (decimal comma).
            Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);

            cbeModeloBalanca.Items.AddRange(Funcoes.ObterModeloBalancas());
            cbeModoImpressao.Items.Add("Direto");
            cbeModoImpressao.Items.Add("Impressora");

            using (LocalDBContext db = new LocalDBContext())
            {
                // The weighing timer needs an interval above zero, so a new row starts at one second.
                Config = db.Configuracoes.FirstOrDefault() ?? new Configuracoes { TempoIntervaloLePeso = 1000 };
            }

            DataContext = Config;
        }

        private void PrecoDiaSemana_Click(object sender, RoutedEventArgs e)
        {
            TipoOpcaoItens opcao = Enum.Parse<TipoOpcaoItens>((string)((SimpleButton)sender).Tag);
            ConfigEspecificaDiaSemana win = new ConfigEspecificaDiaSemana(opcao);
            win.Owner = this;
            win.ShowDialog();
        }

        private void ImpressoraPos_Click(object sender, RoutedEventArgs e)
        {
            ConfiguracaoImpressoraAcbr win = new ConfiguracaoImpressoraAcbr();
            win.Owner = this;
            win.ShowDialog();
        }

        private void Salvar_Click(object sender, RoutedEventArgs e)
        {
            using (LocalDBContext db = new LocalDBContext())
            {
                if (Config.Id == 0)
                    db.Configuracoes.Add(Config);
                else
                    db.Update(Config);
                db.SaveChanges();
            }
            this.Close();
        }

        private void TelaInicial_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
