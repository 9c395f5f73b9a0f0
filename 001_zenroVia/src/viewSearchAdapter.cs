/*
 * Feeds a RecyclerView from DynamicList, whose nodes are fleets, groups or generators, each drawn
 * with its own cell layout and view holder. GetItemViewType maps a node's CellType to a view-type
 * code, and OnCreateViewHolder inflates the matching layout and subscribes to that holder's
 * Clicked event. OnBindViewHolder passes the node at each position to the holder. Clicks from any
 * holder are forwarded through a static event, so one subscriber hears selections from every
 * instance of this adapter.
 */
using Android.Support.V7.Widget;
using Android.Views;
using System;
using x_Android;
using System.Linq;
using static x_commonFENNORIO.zonTreeManager;
using x_commonFENNORIO;

namespace zenroVia
{
    public class viewSearchAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// These codes are what RecyclerView passes back into OnCreateViewHolder and exposes later
        /// as holder.ItemViewType.
        /// </summary>
        private static class itemViewType
        {
            public const int ctSearchFleet = 0;
            public const int ctSearchGroup = 1;
            public const int ctSearchUnit = 2;
        }

        public override int ItemCount
        {
            get
            {
                return DynamicList.Count;
            }
        }

        public override int GetItemViewType(int position)
        {
            switch (DynamicList[position].CellType)
            {
                case eCellSearchType.fleet:
                    return itemViewType.ctSearchFleet;

                case eCellSearchType.group:
                    return itemViewType.ctSearchGroup;

                case eCellSearchType.generator:
                    return itemViewType.ctSearchUnit;

                // An unrecognised CellType gets the fleet cell. OnBindViewHolder then sees that
                // the CellType is not fleet and passes no data from that node to the holder.
                default:
                    return itemViewType.ctSearchFleet;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder vh = null;

            // Only the three codes returned by GetItemViewType are handled; any other viewType
            // leaves vh null.
            switch (viewType)
            {
                case itemViewType.ctSearchFleet:
                    View viewSearchFleet = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellSearchFleet, parent, false);
                    vh = new cellSearchFleetHolder(viewSearchFleet);
                    (vh as cellSearchFleetHolder).Clicked += CellHolder_Clicked;
                    break;

                case itemViewType.ctSearchGroup:
                    View viewSearchGroup = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellSearchGroup, parent, false);
                    vh = new cellSearchGroupHolder(viewSearchGroup);
                    (vh as cellSearchGroupHolder).Clicked += CellHolder_Clicked;
                    break;

                case itemViewType.ctSearchUnit:
                    View viewSearchUnit = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellSearchUnit, parent, false);
                    vh = new cellSearchUnitHolder(viewSearchUnit);
                    (vh as cellSearchUnitHolder).Clicked += CellHolder_Clicked;
                    break;
            }

            return (vh);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case itemViewType.ctSearchFleet:
                    cellSearchFleetHolder vhf = holder as cellSearchFleetHolder;
                    // The CellType check guards the cast, so a node that fell into the default
                    // branch is never handed to the fleet holder.
                    if (DynamicList[position].CellType == eCellSearchType.fleet)
                        vhf.SetData(DynamicList[position] as collapsableNode);
                    break;

                case itemViewType.ctSearchGroup:
                    cellSearchGroupHolder vhg = holder as cellSearchGroupHolder;
                    if (DynamicList[position].CellType == eCellSearchType.group)
                        vhg.SetData(DynamicList[position] as collapsableNode);
                    break;

                case itemViewType.ctSearchUnit:
                    cellSearchUnitHolder vhu = holder as cellSearchUnitHolder;
                    // Generator nodes are passed as treeUnit, while fleets and groups are passed
                    // as collapsableNode.
                    if (DynamicList[position].CellType == eCellSearchType.generator)
                        vhu.SetData(DynamicList[position] as treeUnit);
                    break;
            }
        }

        private void CellHolder_Clicked(object sender, viewSearchAdapterEventArgs e)
        {
            // Raises the static event with the clicked holder as sender. With no subscriber the
            // field is null and this call throws.
            _viewHolderSelected(sender, e);
        }

        /// <summary>
        /// A static backing field, shared by every adapter instance and kept for the life of the
        /// process.
        /// </summary>
        static event EventHandler<viewSearchAdapterEventArgs> _viewHolderSelected;
        public static event EventHandler<viewSearchAdapterEventArgs> ViewHolderSelected
        {
            add
            {
                // A handler already in the invocation list is not added again, so subscribing the
                // same delegate twice still delivers each click once. Removal has no such check,
                // and removing an absent handler leaves the list unchanged.
                if (_viewHolderSelected == null || !_viewHolderSelected.GetInvocationList().Contains(value))
                    _viewHolderSelected += value;
            }
            remove
            {
                _viewHolderSelected -= value;
            }
        }
    }
}
