/*
 * Holds a single theme resource key, for the condition control's error color.
 */
namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public enum ConditionControlThemeKeys {
        ErrorColor
    }
}
