// Stand-in for the office engine's document model contract (absent framework).
namespace DevExpress.Office.Model {
    public interface IDocumentModel {
    }
}
