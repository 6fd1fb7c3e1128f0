/*
 * Describes a document source as a format paired with its data stream.
 */
using System.IO;
using DevExpress.IxriVik;
namespace DevExpress.Garsator.RichEdit {
    public interface IRichEditDocumentLoader {
        DocumentFormat Format { get; }
        Stream Stream { get; }
    }
}
