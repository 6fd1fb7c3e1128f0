// Stand-in for the portable layer's form owner contract (absent framework).
namespace DevExpress.Portable {
    public interface IFormOwner {
    }
}
