// Stand-in for the control suite's base of immutable helper objects (absent framework).
namespace DevExpress.Utils {
    public class ImmutableObject {
    }
}
