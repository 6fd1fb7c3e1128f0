// Stand-in for the control suite's default message button localizer (absent framework).
namespace DevExpress.Mvvm {
    public class DefaultMessageButtonLocalizer : IMessageButtonLocalizer {
        public string Localize(MessageResult button) { return default; }
    }
}
