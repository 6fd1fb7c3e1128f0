/*
 * Lets the user edit a connection string and accepts it only once a SqlConnection opens with it.
 * After the window closes, ConnectionOK and Connection hold the result.
 */
using System;
using System.Windows;
using Microsoft.Data.SqlClient;

namespace pelvaRa
{
    /// <summary>
    /// Asks for the local database's connection string; ConnectionOK is true only after a
    /// connection opened with it.
    /// </summary>
    public partial class ConnectionWindow : Window
    {
        public bool ConnectionOK { get; private set; }
        public string Connection { get; private set; }

        public ConnectionWindow(string connection)
        {
            InitializeComponent();
            tbConexao.Text = connection;
        }

        private void Conectar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opening and at once disposing the connection only tests the text. Bad syntax or
                // an unreachable server lands in the catch, which leaves the window open and both
                // properties unchanged.
                using (SqlConnection conn = new SqlConnection(tbConexao.Text))
                {
                    conn.Open();
                }
                // Connection is set only after a successful open, so it stays null until a tested
                // string is accepted.
                Connection = tbConexao.Text;
                ConnectionOK = true;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Falha ao conectar!\r\nDetalhes: " + ex.Message, "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
