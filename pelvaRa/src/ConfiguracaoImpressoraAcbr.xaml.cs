/*
 * A WPF window that reads the ACBr POS printer configuration, fills the model, code page and port
 * combo boxes, and sets the Config object as the window's data context. Saving checks each combo
 * before ConfigGravar writes the configuration and closes the window.
 */
using ACBrLib.Core.PosPrinter;
using ACBrLib.PosPrinter;
using System.Windows;

namespace pelvaRa
{
    /// <summary>
    /// Lógica interna para ConfiguracaoImpressoraAcbr.xaml
    /// </summary>
    public partial class ConfiguracaoImpressoraAcbr : Window
    {
        ACBrPosPrinter posPrinter;
        PosPrinterConfig Config;

        public ConfiguracaoImpressoraAcbr()
        {
            InitializeComponent();

            posPrinter = new ACBrPosPrinter("", "");
            // The configuration is read before Config is taken and the combos are filled.
            posPrinter.ConfigLer("");
            Config = posPrinter.Config;

            cbeModeloImpressora.EnumDataSource(ACBrPosPrinterModelo.Texto);
            cbePaginaCodigo.EnumDataSource(PosPaginaCodigo.pc850);
            // The port list holds whatever AcharPortas finds when the window opens.
            cbePortaImpressora.Items.AddRange(posPrinter.AcharPortas());

            DataContext = Config;
        }

        private void Salvar_Click(object sender, RoutedEventArgs e)
        {
            if (cbeModeloImpressora.EditValue == null)
            {
                MessageBox.Show("Selecione o modelo da impressora");
                cbeModeloImpressora.Focus();
                return;
            }
            // Unlike the other two checks, the port must also be non-blank text.
            if (cbePortaImpressora.EditValue == null || string.IsNullOrWhiteSpace(cbePortaImpressora.EditValue.ToString()))
            {
                MessageBox.Show("Selecione a porta");
                cbePortaImpressora.Focus();
                return;
            }
            if (cbePaginaCodigo.EditValue == null)
            {
                MessageBox.Show("Selecione a página de código");
                cbePaginaCodigo.Focus();
                return;
            }

            // Reached only when all three checks pass. A failed check shows a message, focuses
            // that combo and keeps the window open.
            posPrinter.ConfigGravar("");
            Close();
        }
        private void TelaInicial_Click(object sender, RoutedEventArgs e)
        {
            // Closes without calling ConfigGravar.
            this.Close();
        }

    }
}
