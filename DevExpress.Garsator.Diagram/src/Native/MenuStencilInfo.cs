/*
 * Holds a stencil's display name and id for a menu; both are set once in the constructor and only
 * read afterwards.
 */
using DevExpress.Utils;
namespace DevExpress.Garsator.Diagram.Native
{
    public class MenuStencilInfo : ImmutableObject
    {
        public string Id { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// Takes the name first and then the id.
        /// </summary>
        public MenuStencilInfo(string name, string id)
        {
            Name = name;
            Id = id;
        }
    }
}
