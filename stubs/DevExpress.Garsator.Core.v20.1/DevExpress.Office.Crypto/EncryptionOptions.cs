// Stand-in for the office engine's document encryption options (absent framework).
namespace DevExpress.Office.Crypto {
    public class EncryptionOptions {
        public string Password { get; set; }
    }
}
