using System;

namespace pelvaRa.Models
{
    /// <summary>
    /// One schema version of the back-office database.
    /// </summary>
    public class versao
    {
        public int Id { get; set; }
        public int Versao { get; set; }
        public int? Revisao { get; set; }
        public int? VersaoAtualizacao { get; set; }
        public DateTime? DataAtualizacao { get; set; }
    }
}
