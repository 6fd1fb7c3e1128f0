// Stand-in for the control suite's item property notification mode (absent framework).
namespace DevExpress.Garsator.Core.Native {
    public enum ItemPropertyNotificationMode {
        PropertyChanged
    }
}
