// Stand-in for the spell checker's reason for stopping a check (absent framework).
namespace DevExpress.XtraSpellChecker.Strategies {
    public enum StopCheckingReason { }
}
