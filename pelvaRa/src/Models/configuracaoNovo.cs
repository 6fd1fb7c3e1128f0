/*
 * Holds one named setting. The value is kept as a string next to a tipoValor string, grouping
 * fields and nullable flags. No code here converts the value or checks it against
 * validacaoRegularExpression or tamanhoValorMaximo.
 */
using System;

namespace pelvaRa.Models
{
    public class configuracaoNovo
    {
        public string nomeParametro { get; set; }
        public string descricaoSimplificada { get; set; }
        public string? descricaoDetalhada { get; set; }
        public string tipoValor { get; set; }
        public string valor { get; set; }
        public string grupo { get; set; }
        public string? subgrupo { get; set; }
        public string? tamanhoValorMaximo { get; set; }
        /// <summary>
        /// These idn flags are bool?, so null is a third state apart from false, and each caller
        /// must decide how to treat it.
        /// </summary>
        public bool? idnParametroMultilinhas { get; set; }
        public bool? idnParametroRadio { get; set; }
        public bool? idnParametroSelecaoPasta { get; set; }
        public bool? idnPermiteAlteracaoApenasPorAdmins { get; set; }
        public bool? idnCampoSenha { get; set; }
        public string tabelaSelecao { get; set; }
        public string filtroSelecao { get; set; }
        public string validacaoRegularExpression { get; set; }
        public DateTime? dataInclusao { get; set; }
    }
}
