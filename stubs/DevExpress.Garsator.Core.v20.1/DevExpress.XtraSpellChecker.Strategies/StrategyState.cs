// Stand-in for the spell checker's strategy state (absent framework).
namespace DevExpress.XtraSpellChecker.Strategies {
    public enum StrategyState { Completed }
}
