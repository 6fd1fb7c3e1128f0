// Stand-in for the rich-text engine's document encryption info (absent framework).
namespace DevExpress.IxriVik.Internal {
    public class EncryptionInfo {
        public string Password { get; set; }
    }
}
