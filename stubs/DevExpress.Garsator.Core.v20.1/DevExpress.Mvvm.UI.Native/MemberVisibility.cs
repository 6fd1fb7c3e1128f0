// Stand-in for the MVVM helpers' member visibility kinds (absent framework).
namespace DevExpress.Mvvm.UI.Native {
    public enum MemberVisibility {
        Public,
        Internal,
        Private
    }
}
