/*
 * Quantity dialog: Menos and Mais step seQtd, and Confirmar copies its value into Quantidade and
 * closes the window.
 */
using System.Windows;

namespace pelvaRa
{
    public partial class RefeicaoLivreWindow : Window
    {
        /// <summary>
        /// Stays 0 if the window closes without Confirmar, so a caller can tell a cancel from a
        /// choice.
        /// </summary>
        public int Quantidade = 0;

        public RefeicaoLivreWindow()
        {
            InitializeComponent();
        }

        private void Menos_Click(object sender, RoutedEventArgs e)
        {
            // Menos never lowers seQtd below 1, while Mais has no upper limit here.
            if (seQtd.Value > 1) seQtd.Value--;
        }

        private void Mais_Click(object sender, RoutedEventArgs e)
        {
            seQtd.Value++;
        }

        private void Confirmar_Click(object sender, RoutedEventArgs e)
        {
            // If seQtd.Value carries a fraction, the int cast drops it, so 2.7 becomes 2.
            Quantidade = (int)seQtd.Value;
            this.Close();
        }
    }
}
