/*
 * Connector between two endpoint ids whose equality and hash depend only on From and To. The Join
 * reference is left out of both, so it can be attached later through EnsureJoin without changing
 * how connectors compare in sets or dictionaries.
 */
using DevExpress.DataAccess.Sql;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.Native.QueryBuilder {
    public class QueryBuilderColumnsConnectorBase : ImmutableObject {
        internal Join Join;
        protected QueryBuilderColumnsConnectorBase(int from, int to) {
            From = from;
            To = to;
        }
        public int From { get; }
        public int To { get; }
        public override int GetHashCode() {
            // Only From and To are hashed, so two connectors that compare equal hash the same.
            return From.GetHashCode() ^ To.GetHashCode();
        }
        public override bool Equals(object obj) {
            var item = obj as QueryBuilderColumnsConnectorBase;
            if(item == null) return false;
            // Direction matters: a connector from 1 to 2 does not equal one from 2 to 1, even
            // though both hash to 1 ^ 2 = 3.
            return Equals(item.From, From) && Equals(item.To, To);
        }
        internal void EnsureJoin(Join join) {
            Join = join;
        }
    }
}
