// Stand-in for the rich-text engine's editor control contract (absent framework).
namespace DevExpress.IxriVik {
    public interface IRichEditControl {
        object InnerControl { get; }
        bool AskPasswordConfirmation(string password);
    }
}
