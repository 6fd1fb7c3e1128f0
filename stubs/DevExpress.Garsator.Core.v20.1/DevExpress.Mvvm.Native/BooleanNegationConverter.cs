// Stand-in for the control suite's boolean negation converter (absent framework).
namespace DevExpress.Mvvm.Native {
    public class BooleanNegationConverter {
    }
}
