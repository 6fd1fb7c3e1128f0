/*
 * Holds a name plus two string lists that start empty and grow through the Add methods; the
 * setters are private, but callers can still change the lists through the getters.
 */
using System.Collections.Generic;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class Bookmark {

        public Bookmark(string name) {
            this.Name = name;
            this.DefinedNames = new List<string>();
            this.CellReferences = new List<string>();
        }
        public string Name { get; private set; }
        public List<string> DefinedNames { get; private set; }
        public List<string> CellReferences { get; private set; }
        /// <summary>
        /// Appends without checking for duplicates or null, so one name can appear more than once.
        /// </summary>
        public void AddDefinedName(string name) {
            DefinedNames.Add(name);
        }
        public void AddCellReference(string name) {
            CellReferences.Add(name);
        }
    }
}
