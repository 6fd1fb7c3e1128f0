/*
 * Declares an empty internal class with no members or behavior.
 */
using System.Windows.Controls;
using DevExpress.DataAccess.Native.Data;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation{
    class QueryBuilderDiagramViewDataTemplateSelector{
    }
}
