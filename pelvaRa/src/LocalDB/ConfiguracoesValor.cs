namespace pelvaRa.LocalDB
{
    /// <summary>
    /// Price of one option (IndTipoOpcao, the TipoOpcaoItens name) on the days listed in DiasSemana
    /// (DayOfWeek numbers joined by commas, e.g. "1,3,0").
    /// </summary>
    public class ConfiguracoesValor
    {
        public int Id { get; set; }
        public string IndTipoOpcao { get; set; }
        public string DiasSemana { get; set; }
        public decimal Valor { get; set; }
    }
}
