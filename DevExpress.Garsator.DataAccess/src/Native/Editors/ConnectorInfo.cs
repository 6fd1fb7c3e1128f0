/*
 * ConditionInfo holds four immutable names (master query and column, detail query and column)
 * describing one link between two queries, and compares by value over those names. ConnectorInfo
 * adds a relation name, which also takes part in its equality and hash, and exposes master and
 * detail names built by plain concatenation. A ConnectorInfo equals only another ConnectorInfo,
 * while a ConditionInfo compares against any ConditionInfo, subclasses included, by its four
 * names.
 */
namespace DevExpress.Garsator.DataAccess.Native.Editors 
{
    public class ConditionInfo {
        readonly string masterQuery;
        readonly string masterColumn;
        readonly string detailQuery;
        readonly string detailColumn;
        public string MasterQuery { get { return masterQuery; } }
        public string MasterColumn { get { return masterColumn; } }
        public string DetailQuery { get { return detailQuery; } }
        public string DetailColumn { get { return detailColumn; } }
        public ConditionInfo(string masterQuery, string masterColumn, string detailQuery, string detailColumn) {
            this.masterQuery = masterQuery;
            this.masterColumn = masterColumn;
            this.detailQuery = detailQuery;
            this.detailColumn = detailColumn;
        }

        public override bool Equals(object obj) {
            var condition = obj as ConditionInfo;
            if (condition == null)
                return false;
            // String == compares by ordinal value, so names differing only in case are different
            // conditions.
            return MasterQuery == condition.MasterQuery && MasterColumn == condition.MasterColumn && DetailQuery == condition.DetailQuery && DetailColumn == condition.DetailColumn;           
        }
        public override int GetHashCode() {
            // Calling GetHashCode on a null name throws, so every name must be non-null to hash.
            // XOR makes the hash symmetric: a condition with query names "A" and "B" swapped
            // hashes the same, but Equals still tells them apart.
            return MasterQuery.GetHashCode() ^ MasterColumn.GetHashCode() ^ DetailQuery.GetHashCode() ^ DetailColumn.GetHashCode();
        }
    }

    public class ConnectorInfo: ConditionInfo {
        readonly string relationName;
        public ConnectorInfo(string relationName, string masterQuery, string masterColumn, string detailQuery, string detailColumn)
            : base(masterQuery, masterColumn, detailQuery, detailColumn) {
            this.relationName = relationName;
        }

        /// <summary>
        /// No separator is inserted: query "Orders" and column "ID" give "OrdersID".
        /// </summary>
        public string MasterName {
            get { return MasterQuery + MasterColumn; }
        }

        public string DetailName {
            get { return DetailQuery + DetailColumn; }
        }

        public string RelationName { get { return relationName; } }
        
        public override int GetHashCode() {
            return base.GetHashCode() ^ RelationName.GetHashCode();
        }
        public override bool Equals(object obj) {
            var connector = obj as ConnectorInfo;
            if (connector == null)
                return false;
            // base.Equals checks the four names; the relation name must then match too.
            return base.Equals(obj) && RelationName == connector.RelationName;
        }
    }
}
