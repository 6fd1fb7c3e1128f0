/*
 * Declares an interface for supplying a panel caption, and an enum of Prism versions.
 */
namespace DevExpress.Garsator.Prism {
    public interface IPanelInfo {
        string GetPanelCaption();
    }
    public enum PrismVersion {
        /// <summary>
        /// As the first member, Unknown has value zero, so it is what default(PrismVersion) and
        /// uninitialized fields hold.
        /// </summary>
        Unknown,
        Prism5,
        Prism6, 
        Prism7
    }
}
