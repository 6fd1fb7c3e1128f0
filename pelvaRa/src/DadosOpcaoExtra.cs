/// <summary>
/// Lists kinds of option items and holds one extra option as plain settable data: its kind, number,
/// description, decimal value, a flag and a code.
/// </summary>
public enum TipoOpcaoItens {
    Acompanhamento,
    Item,
    Tamanho,
    OpcoesDeTamanho,
    Adicional,
    Guarnicao,
    Combo,
    UnicaVenda,
    Opcao,
    nenhum,
    opcaoKG,
    opcaoLivre,
    opcaoExtra1,
    opcaoExtra2,
    opcaoExtra3,
    opcaoExtra4
}

namespace pelvaRa
{
    public class DadosOpcaoExtra
    {
        public TipoOpcaoItens TipoExtra { get; set; }
        public int NumeroExtra { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// Decimal keeps base-10 amounts exact, unlike double.
        /// </summary>
        public decimal Valor { get; set; }
        public bool IdnPesar { get; set; }
        public int CodigoERPExtra { get; set; }
    }
}
