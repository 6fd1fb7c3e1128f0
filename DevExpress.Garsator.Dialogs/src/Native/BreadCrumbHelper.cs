/*
 * Path helpers over IBreadCrumbDataAdapter, with backslash as the separator.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Collections.Generic;
    using System.Linq;

    static class BreadCrumbHelper {
        public static char PathSeparator { get { return '\\'; } }
        /// <summary>
        /// Deferred: each path is computed only when the result is enumerated.
        /// </summary>
        public static IEnumerable<string> GetPaths(this IBreadCrumbDataAdapter dataAdapter, IEnumerable<object> items) {
            return items.Select(x => dataAdapter.GetPath(x));
        }
        /// <summary>
        /// Cuts the path at its last separator and parses the prefix, so a\b\c gives a\b; a path
        /// with no separator is parsed as it is.
        /// </summary>
        public static object GetParentByPath(this IBreadCrumbDataAdapter dataAdapter, string path) {
            string parentPath = null;
            for(int i = path.Length - 1; i >= 0; i--) {
                if(path[i] == PathSeparator) {
                    parentPath = path.Substring(0, i);
                    break;
                }
            }
            return dataAdapter.ParsePath(parentPath ?? path);
        }
    }
}
