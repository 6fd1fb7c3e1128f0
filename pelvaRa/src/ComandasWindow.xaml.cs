/*
 * Lists comandas for a chosen period and lets the user re-queue a failed sync or cancel a comanda
 * of the current day. The period handler builds a SQL where clause, and CarregaComandas binds the
 * query result to the grid. Both actions read the focused row's Id and load the entity through
 * LocalDBContext. They check its sync flags and attempt counter, then save. Cancelling resets the
 * attempt counter, which is the same counter the resend action requires to reach 3.
 */
using System;
using System.Linq;
using System.Windows;
using DevExpress.Garsator.Editors;
using System.Data;
using pelvaRa.LocalDB;

namespace pelvaRa
{
    /// <summary>
    /// Interaction logic for ComandasWindow.xaml
    /// </summary>
    public partial class ComandasWindow : Window
    {
        public ComandasWindow()
        {
            InitializeComponent();

            cbePeriodo.Items.Add("Hoje");
            cbePeriodo.Items.Add("Ontem");
            cbePeriodo.Items.Add("Esta semana");
            cbePeriodo.Items.Add("Semana passada");
            cbePeriodo.Items.Add("Este mês");
            cbePeriodo.Items.Add("Mês passado");
            cbePeriodo.Items.Add("Este ano");
            cbePeriodo.Items.Add("Todos registros");
            cbePeriodo.SelectedIndex = 0;
        }


        private void CarregaComandas(string filtro)
        {
            DataTable dtComandas = Funcoes.Get_DataTable("select * from tbl_Comandas " + filtro);
            grid.ItemsSource = dtComandas;
        }

        private void TelaInicial_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void cbePeriodo_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            string filtro = string.Empty;

            DateTime dtRef = DateTime.Today;
            int diaSem = 0;
            int diaSem2 = 0;

            switch (cbePeriodo.SelectedItem as string)
            {
                case "Hoje":
                    filtro = "where (CAST(DataHora as DATE) = '" + dtRef.ToString("yyyy/MM/dd") + "')";
                    break;

                case "Ontem":
                    filtro = "where (CAST(DataHora as DATE) = '" + dtRef.AddDays(-1).ToString("yyyy/MM/dd") + "')";
                    break;

                case "Esta semana":
                    // DayOfWeek counts Sunday as 0, so the range runs from Sunday to Saturday. For
                    // a Wednesday (3), diaSem is -3, giving the Sunday, and diaSem2 is 3, giving
                    // the Saturday.
                    diaSem = (0 - ((int)dtRef.DayOfWeek));
                    diaSem2 = (6 - ((int)dtRef.DayOfWeek));
                    filtro = "where (CAST(DataHora as DATE) between '" + dtRef.AddDays(diaSem).ToString("yyyy/MM/dd") + "' and '" + dtRef.AddDays(diaSem2).ToString("yyyy/MM/dd") + "')";
                    break;

                case "Semana passada":
                    // The current week's offsets shifted back seven days. For a Wednesday this
                    // gives -10 and -4, the previous Sunday through Saturday.
                    diaSem = (0 - ((int)dtRef.DayOfWeek)) - 7;
                    diaSem2 = (6 - ((int)dtRef.DayOfWeek)) - 7;
                    filtro = "where (CAST(DataHora as DATE) between '" + dtRef.AddDays(diaSem).ToString("yyyy/MM/dd") + "' and '" + dtRef.AddDays(diaSem2).ToString("yyyy/MM/dd") + "')";
                    break;

                case "Este mês":
                    // Year and month are compared separately, so every day of the current month
                    // matches regardless of the time part.
                    filtro = "where YEAR(DataHora) = '" + dtRef.Year.ToString() + "' and MONTH(DataHora) = '" + dtRef.Month.ToString() + "'";
                    break;

                case "Mês passado":
                    // Year and month both come from the date shifted back one month. In January
                    // this yields December of the previous year rather than month 0.
                    filtro = "where YEAR(DataHora) = '" + dtRef.AddMonths(-1).Year.ToString() + "' and MONTH(DataHora) = '" + dtRef.AddMonths(-1).Month.ToString() + "'";
                    break;

                case "Este ano":
                    filtro = "where YEAR(DataHora) = '" + dtRef.Year.ToString() + "'";
                    break;
            }

            CarregaComandas(filtro);
        }

        private void Reenviar_Click(object sender, RoutedEventArgs e)
        {

            // Obtém o Código da Comanda selecionado no grid
            object valorId = grid.GetCellValue(view.FocusedRowHandle, "Id");
            // No focused row yields a null cell value, and the action stops silently.
            if (valorId == null) return;
            // The cast assumes the grid's Id column holds a boxed int.
            int Id = (int)valorId;



            using (var db = new LocalDBContext())
            {
                Comandas comanda = db.Comandas.Where(c => c.Id == Id).FirstOrDefault();

                if (comanda != null)
                {
                    // Verifica se a data da comanda é menor que a data de hoje
                    if (comanda.DataHora.Date < DateTime.Today)
                    {
                        MessageBox.Show("Apenas as Comandas do dia poderão ser sincronizadas!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // A cancelled comanda retries the cancellation sync, and any other comanda
                    // retries the normal sync. Each branch has its own "already synchronized"
                    // flag.
                    if (comanda.IdnCancelado == true)
                    {

                        if (comanda.IdnSincronizadoCancelamento == true)
                        {
                            MessageBox.Show("Cancelamento da Comanda já sincronizada, não será possível continuar!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        // A manual retry is allowed only once the counter has reached 3. A value
                        // of 0 to 2 blocks it, including the 0 that Cancelar_Click sets.
                        if (comanda.QtdTentativasSincronizacao < 3)
                        {
                            MessageBox.Show("Aguarde finalizar as 3 tentativas de envio para tentar novamente!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }


                        // Setting the flag to null and the counter to 0 lets the three-attempt
                        // cycle start over for the cancellation.
                        comanda.IdnSincronizadoCancelamento = null;
                        comanda.QtdTentativasSincronizacao = 0;
                    }
                    else
                    {

                        if (comanda.IdnSincronizado == true)
                        {
                            MessageBox.Show("Comanda já sincronizada, não será possível continuar!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        if (comanda.QtdTentativasSincronizacao < 3)
                        {
                            MessageBox.Show("Aguarde finalizar as 3 tentativas de envio para tentar novamente!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        // Unlike the cancellation branch, the attempt counter is left unchanged
                        // here.
                        comanda.IdnSincronizado = null;
                    }


                    // Every change happens in one context and is written by the single SaveChanges
                    // that follows.
                    db.Comandas.Update(comanda);

                    db.SaveChanges();

                    MessageBox.Show("Uma nova tentativa de sincronização será realizada, aguarde!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }

        private void Cancelar_Click(object sender, RoutedEventArgs e)
        {
            // Obtém o Código da Comanda selecionado no grid
            object valorId = grid.GetCellValue(view.FocusedRowHandle, "Id");
            if (valorId == null) return;
            int Id = (int)valorId;

            using (var db = new LocalDBContext())
            {
                Comandas comanda = db.Comandas.Where(c => c.Id == Id).FirstOrDefault();

                if (comanda != null)
                {
                    // Verifica se a Comanda já foi cancelada
                    if (comanda.IdnCancelado)
                    {
                        MessageBox.Show("Comanda já cancelada!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // Verifica se a data da comanda é menor que a data de hoje
                    if (comanda.DataHora.Date < DateTime.Today)
                    {
                        MessageBox.Show("Apenas as Comandas do dia poderão ser canceladas!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // ShowDialog blocks until the password window closes. Senha is read afterwards
                    // and may be empty if nothing was typed.
                    SenhaWindow senha = new SenhaWindow("Informe a Senha");
                    senha.ShowDialog();

                    // The first Configuracoes row supplies the general password that the typed
                    // value is compared against.
                    Configuracoes config = db.Configuracoes.FirstOrDefault();

                    if (string.IsNullOrEmpty(senha.Senha))
                    {
                        MessageBox.Show("Senha não informada!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    if (senha.Senha != config.SenhaGeral)
                    {
                        MessageBox.Show("Senha inválida!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    if (MessageBox.Show(string.Format("Deseja realmente cancelar a Comanda Nº {0} ?", comanda.Numero), "Cancelar?", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        // Zeroing the counter means Reenviar_Click will refuse a manual retry of
                        // this cancellation until three attempts are recorded again.
                        comanda.IdnCancelado = true;
                        comanda.QtdTentativasSincronizacao = 0;

                        db.Comandas.Update(comanda);

                        db.SaveChanges();

                        MessageBox.Show("Comanda cancelada!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
            }
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            // Re-runs the period handler so the grid is re-queried with the currently selected
            // period.
            cbePeriodo_SelectedIndexChanged(cbePeriodo, e);
        }
    }
}
