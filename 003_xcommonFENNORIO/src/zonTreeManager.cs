/*
 * Keeps one static fleet, group and unit tree, indexes it by prefixed id and turns it into a flat
 * list of rows to display. SetData or Reset installs the tree and rebuilds TreeDict.
 * RefreshDynamicTreeList then recomputes each IsVisible from the query, the status filter and the
 * collapse flags, and replaces DynamicList. ForceCollapse only changes flags, so a refresh must
 * follow for the change to show. Every node whose CellType is not generator is cast to
 * collapsableNode.
 */
using System.Collections.Generic;

namespace x_commonFENNORIO
{
    /// <summary>
    /// The generator value marks the leaf unit level, where the helpers stop recursing.
    /// </summary>
    public enum eCellSearchType
    { 
        fleet = 0,
        group = 1,
        generator = 2
    }

    public class zonTreeManager
    {
        #region Helpers

        public class TreeCount
        {
            public int FleetCount { get; set; }
            public int GroupCount { get; set; }
            public int UnitCount { get; set; }

            public TreeCount(int fleetsCount, int groupsCount, int unitsCount)
            {
                FleetCount = fleetsCount;
                GroupCount = groupsCount;
                UnitCount = unitsCount;
            }
        }

        /// <summary>
        /// Clears every flag at every depth so that no result from an earlier query survives.
        /// </summary>
        private static void _ResetVisibility(List<treeNode> collection)
        {
            foreach (treeNode node in collection)
            {
                node.IsVisible = false;
                if (node.CellType != eCellSearchType.generator)
                {
                    _ResetVisibility(((collapsableNode)node).Children);
                }              
            }
        }

        private static void _ResetCollapse(List<treeNode> collection, bool shouldCollapse)
        {
            foreach (treeNode node in collection)
            {
                if (node.CellType != eCellSearchType.generator)
                {
                    ((collapsableNode)node).IsCollapsed = shouldCollapse;
                    _ResetCollapse(((collapsableNode)node).Children, shouldCollapse);
                }
            }
        }

        //searches tree for matches with given query, on match flag all parents and children for visibilty
        private static bool _FlagIsVisibleByQuery(List<treeNode> collection, string query, bool parentIsMatch)
        {
            // A node is visible if its name matches or an ancestor matched. A container's flag is
            // then replaced by whether any child came out visible. Example with query "north":
            // group "North Yard" matches and passes true down, so its units show, and its
            // non-matching fleet turns visible because the group's recursion returned true.
            bool anyMatchInCollection = false;

            foreach(treeNode child in collection)
            {
                child.IsVisible = child.IsQueryMatch(query) | parentIsMatch;

                if (child.CellType != eCellSearchType.generator)
                {
                    child.IsVisible = _FlagIsVisibleByQuery(((collapsableNode)child).Children, query, child.IsVisible);
                }

                anyMatchInCollection |= child.IsVisible;
            }

            return anyMatchInCollection;
        }

        //flags as invisible every node below a collapsed parent
        private static void _FlagInvisibleByCollapse(List<treeNode> collection, bool parentIsExpanded)
        {
            // The root call passes true, so top-level nodes keep their flag. A collapsed node
            // stays visible but everything below it is hidden.
            foreach (treeNode child in collection)
            {
                child.IsVisible &= parentIsExpanded;

                if (child.CellType != eCellSearchType.generator)
                {
                    _FlagInvisibleByCollapse(((collapsableNode)child).Children, parentIsExpanded &&  !((collapsableNode)child).IsCollapsed);
                }
            }
        }

        //searches tree for matches with status filter, flag as invisible if chack fails
        private static bool _FlagInvisibleByStatusFilter(List<treeNode> collection, bool statusActive, bool statusOff, bool statusDisconnected)
        {
            // This pass can only clear flags. A unit fails when its status is filtered out, and a
            // container stays visible only while some child is visible, so a group whose units all
            // fail disappears.
            bool anyMatchInCollection = false;

            foreach (treeNode child in collection)
            {
                if (child.CellType == eCellSearchType.generator)
                {
                    child.IsVisible &= child.IsFilterMatch(statusActive, statusOff, statusDisconnected);
                }
                else
                {
                    child.IsVisible &= _FlagInvisibleByStatusFilter(((collapsableNode)child).Children, statusActive, statusOff, statusDisconnected);
                }
                
                anyMatchInCollection |= child.IsVisible;
            }

            return anyMatchInCollection;
        }

        private static void _FillListWithVisibleItems(List<treeNode> list, List<treeNode> collection)
        {
            // Pre-order: each visible node is followed by its visible descendants, e.g. a fleet, a
            // group, that group's units, then the next group. A hidden container's subtree is
            // skipped.
            foreach (treeNode child in collection)
            {
                if (child.IsVisible)
                {
                    list.Add(child);

                    if (child.CellType != eCellSearchType.generator)
                    {
                        _FillListWithVisibleItems(list, ((collapsableNode)child).Children);
                    }
                }
            }
        }

        private static void FillTreeDictionary()
        {
            // A new dictionary each time, so a reference to the old TreeDict keeps the old
            // contents.
            TreeDict = new Dictionary<string, treeNode>();
            _FillTreeDictionary(TreeDict, _tree);
        }

        private static void _FillTreeDictionary(Dictionary<string, treeNode> dict, List<treeNode> collection)
        {
            foreach (treeNode child in collection)
            {
                // Uses indexer assignment, so a repeated prefixed id keeps the last node seen.
                dict[child.GetID()] = child;

                if (child.CellType != eCellSearchType.generator)
                {
                    _FillTreeDictionary(dict, ((collapsableNode)child).Children);
                }
            }
        }

        #endregion

        #region Data

        private static List<treeNode> _tree;
        private static List<treeNode> _dynamicList = new List<treeNode>();

        /// <summary>
        /// Returns an empty list while no tree is set, so refresh and collapse work before SetData.
        /// The setter rebuilds TreeDict.
        /// </summary>
        private static List<treeNode> Fleets
        {
            get
            {
                if(_tree == null)
                {
                    return new List<treeNode>();
                }

                return _tree;
            }
            set
            {
                _tree = value;
                FillTreeDictionary();
            }
        }

        /// <summary>
        /// Replaced by a new list on each refresh, so a list a caller already holds does not
        /// change.
        /// </summary>
        public static List<treeNode> DynamicList
        {
            get
            {
                return _dynamicList;
            }
            private set
            {
                _dynamicList = value;
            }
        }

        public static Dictionary<string, treeNode> TreeDict { get; private set; }

        #endregion

        #region Data Handlers

        public static void Reset()
        {
            SetData(new List<treeNode>());
        }

        public static void SetData(List<treeNode> treeCollection)
        {
            Fleets = treeCollection;
        }

        public static void RefreshDynamicTreeList(string query, bool statusActive, bool statusOff, bool statusDisconnected)
        {
            _ResetVisibility(Fleets);
            _FlagIsVisibleByQuery(Fleets, query.ToLower(), false); //function updates IsVisible property

            _FlagInvisibleByStatusFilter(Fleets, statusActive, statusOff, statusDisconnected);
            // Collapse runs last, so a match inside a collapsed group stays hidden even though it
            // made its ancestors visible.
            _FlagInvisibleByCollapse(Fleets, true);

            List<treeNode> dynamicList = new List<treeNode>();
            _FillListWithVisibleItems(dynamicList, Fleets);

            DynamicList = dynamicList;
        }

        public static void ForceCollapse(bool shouldCollapse)
        {
            _ResetCollapse(Fleets, shouldCollapse);
        }

        /// <summary>
        /// Reads the given list, not the stored tree, and counts each group's children without
        /// checking their types. Example: two fleets whose three groups hold 4, 0 and 5 children
        /// give 2, 3 and 9.
        /// </summary>
        public static TreeCount GetAssetsCount(List<treeNode> treeFleets) 
        {
            int fleets = 0;
            int groups = 0;
            int units = 0;

            foreach (collapsableNode fleet in treeFleets)
            {
                fleets++;
                foreach (collapsableNode group in fleet.Children)
                {
                    groups++;
                    units += group.Children.Count;
                }
            }

            return new TreeCount(fleets, groups, units);
        }

        #endregion
    }
}
