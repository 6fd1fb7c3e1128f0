/*
 * Edits the price settings per weekday for one TipoOpcaoItens value. The constructor loads that
 * option's ConfiguracoesValor rows into an in-memory list bound to the grid. Adding and removing
 * change only that list and a list of Ids to delete. Salvar_Click writes the inserts, updates and
 * deletes in one SaveChanges and closes the window. Closing any other way discards the edits.
 */
using DevExpress.Garsator.Editors;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using pelvaRa.LocalDB;

namespace pelvaRa
{
    /// <summary>
    /// Interaction logic for ConfigEspecificaDiaSemana.xaml
    /// </summary>
    public partial class ConfigEspecificaDiaSemana : Window
    {
        /// <summary>
        /// In-memory working copy of the rows. Rows added here have Id 0 until saved.
        /// </summary>
        List<ConfiguracoesValor> listaConfig = new List<ConfiguracoesValor>();
        /// <summary>
        /// Ids of rows that already exist in the database and must be deleted on save.
        /// </summary>
        List<int> listaRemover = new List<int>();
        TipoOpcaoItens TipoOpcao;

        public ConfigEspecificaDiaSemana(TipoOpcaoItens opcaoInf)
        {
            InitializeComponent();

            TipoOpcao = opcaoInf;

            using (LocalDBContext db = new LocalDBContext())
            {
                // IndTipoOpcao stores the enum name as text, so rows are matched by the option's
                // ToString value.
                listaConfig = db.ConfiguracoesValor.Where(c => c.IndTipoOpcao == opcaoInf.ToString()).ToList();
            }

            grid.ItemsSource = listaConfig;

            this.Title += string.Format(" ({0})", opcaoInf.ToString());
        }

        private void Adicionar_Click(object sender, RoutedEventArgs e)
        {

            List<int> ItensDiaSemana = new List<int>();

            // The numbers follow DayOfWeek, with Sunday as 0, so they can index DayNames directly.
            if (ceSegunda.IsChecked == true) ItensDiaSemana.Add(1);
            if (ceTerca.IsChecked == true) ItensDiaSemana.Add(2);
            if (ceQuarta.IsChecked == true) ItensDiaSemana.Add(3);
            if (ceQuinta.IsChecked == true) ItensDiaSemana.Add(4);
            if (ceSexta.IsChecked == true) ItensDiaSemana.Add(5);
            if (ceSabado.IsChecked == true) ItensDiaSemana.Add(6);
            if (ceDomingo.IsChecked == true) ItensDiaSemana.Add(0);

            if (!ItensDiaSemana.Any())
            {
                MessageBox.Show("Selecione o(s) Dia(s) da Semana que deseja configurar o Preço!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                ceSegunda.Focus();
                return;
            }

            List<string> Erros = new List<string>();

            foreach (var dia in ItensDiaSemana)
            {
                // DiasSemana is a comma-joined string, so this is a substring test. For example,
                // "1,3,5" contains "3". Single-digit day numbers keep it from matching part of
                // another value.
                if (listaConfig.Where(c => c.DiasSemana.Contains(dia.ToString())).Any())
                    Erros.Add(CultureInfo.CurrentCulture.DateTimeFormat.DayNames[dia]);
            }

            if (Erros.Any())
            {
                MessageBox.Show("Existem dias da semana já configurados!" + Environment.NewLine + Environment.NewLine + string.Join(", ", Erros), "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if (seValor.Value <= 0)
            {
                MessageBox.Show("Informe o Valor!", "Atenção", MessageBoxButton.OK, MessageBoxImage.Warning);
                seValor.Focus();
                return;
            }

            ConfiguracoesValor newItem = new ConfiguracoesValor();
            newItem.IndTipoOpcao = TipoOpcao.ToString();
            // Days are joined in checkbox order, Monday first and Sunday last. Monday plus Sunday
            // gives "1,0".
            newItem.DiasSemana = string.Join(",", ItensDiaSemana.ToArray());
            newItem.Valor = seValor.Value;

            listaConfig.Add(newItem);

            ceDomingo.IsChecked = false;
            ceSegunda.IsChecked = false;
            ceTerca.IsChecked = false;
            ceQuarta.IsChecked = false;
            ceQuinta.IsChecked = false;
            ceSexta.IsChecked = false;
            ceSabado.IsChecked = false;
            seValor.Value = 0;

            grid.RefreshData();
        }

        private void Remover_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Deseja remover a Configuração selecionada?", "Confirmar exclusão?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ConfiguracoesValor item = (ConfiguracoesValor)grid.SelectedItem;
                if (item != null)
                {
                    // Rows with Id 0 were never saved, so they are just dropped from the list
                    // without queuing a delete.
                    if (item.Id > 0)
                        listaRemover.Add(item.Id);

                    listaConfig.Remove(item);
                    grid.RefreshData();
                }
            }
        }

        private void Salvar_Click(object sender, RoutedEventArgs e)
        {
            using (LocalDBContext db = new LocalDBContext())
            {

                if (listaConfig.Any())
                {
                    foreach (var item in listaConfig)
                    {
                        // Id 0 marks a new row to insert, and every other row is updated, whether
                        // it changed or not.
                        if (item.Id == 0)
                            db.ConfiguracoesValor.Add(item);
                        else
                            db.Update(item);
                    }
                }

                if (listaRemover.Any())
                {
                    foreach (var _item in listaRemover)
                    {
                        // Each queued Id is reloaded in this context before removal.
                        var item = db.ConfiguracoesValor.Where(c => c.Id == _item).FirstOrDefault();
                        db.Remove(item);
                    }
                }

                db.SaveChanges();
            }

            this.Close();
        }
    }
}
