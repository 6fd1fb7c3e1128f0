/*
 * Password prompt: OK or Enter stores non-empty text in Senha and closes the window. Empty text
 * shows a warning and keeps the window open.
 */
using System.Windows;
using System.Windows.Input;

namespace pelvaRa
{
    public partial class SenhaWindow : Window
    {
        /// <summary>
        /// Remains null if the window is closed any other way, so callers can treat null as a
        /// cancel.
        /// </summary>
        public string? Senha;

        public SenhaWindow(string titulo = "Informe a Senha")
        {
            InitializeComponent();

            this.Title = titulo;
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(teSenha.Text))
            {
                MessageBox.Show("Informe a Senha!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);

                teSenha.Focus();
                return;
            }

            Senha = teSenha.Text;

            this.Close();
        }

        private void teSenha_KeyDown(object sender, KeyEventArgs e)
        {
            // OK_Click ignores its arguments, so passing this and null is enough to reuse its
            // empty-text check.
            if (e.Key == Key.Enter) OK_Click(this, null);
        }
    }
}
