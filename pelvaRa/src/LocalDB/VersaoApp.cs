namespace pelvaRa.LocalDB
{
    /// <summary>
    /// A version of the local database, with the lowest back-office database version it needs.
    /// </summary>
    public class VersaoApp
    {
        public int Versao { get; set; }
        public int VersaoMinimaTryerp { get; set; }
    }
}
