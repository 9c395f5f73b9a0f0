/*
 * Base tree entry with an id, name, level type and parent link, plus the query and status tests
 * the tree manager calls. IsVisible has no DataMember, so it is not serialized and is recomputed
 * on each refresh.
 */
using System.Runtime.Serialization;

namespace x_commonFENNORIO
{
    [DataContract]
    public class treeNode
    {
        public bool IsVisible { get; set; }
        [DataMember(Name ="Parent")]
        public treeNode Parent { get; set; }
        [DataMember(Name = "CellType")]
        public eCellSearchType CellType { get; protected set; }
        [DataMember(Name = "Name")]
        public string Name { get; set; } = string.Empty;
        [DataMember(Name = "ID")]
        public int ID { get; set; } = -1;

        public treeNode(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public virtual bool IsQueryMatch(string lowerCaseQuery)
        {
            // The query must already be lower-case, while Name is lowered with the current
            // culture. An empty query matches every name.
            if (Name.ToLower().Contains(lowerCaseQuery))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Containers pass any filter; treeUnit overrides this with its status test.
        /// </summary>
        public virtual bool IsFilterMatch(bool statusActive, bool statusOff, bool statusDisconnected)
        {
            return true;
        }

        public string GetID()
        {
            // The prefixes keep ids unique across levels for TreeDict, e.g. fleet 5 gives "f:5"
            // and unit 5 gives "u:5".
            switch (CellType)
            {
                case eCellSearchType.fleet:
                    return "f:" + ID;
                case eCellSearchType.group:
                    return "g:" + ID;
                case eCellSearchType.generator:
                    return "u:" + ID;
                default:
                    return string.Empty;
            }
        }
    }
}
