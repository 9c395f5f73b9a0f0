/*
 * An adapter for the live list that builds a holder for each data entry and reports item clicks as
 * an index into its data set. Map entries get a cellMapHolder built here from the entry's asset id
 * and trip; every other entry makes its own holder through GetHolder. Clicks are matched back to
 * entries by comparing the clicked view with each entry's ItemView, which the entry must have set
 * during binding.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Java.Lang;
using x_Android;
using x_AndroidViews;
using x_commonFENNORIO;

namespace zenroVia
{
    public class liveCellAdapter : x_AndroidViews.CellAdapter
    {
        private Android.Views.View.IOnClickListener click_listener { get; set; }
        private Android.Support.V4.App.Fragment _parentFragment;
        /// <summary>
        /// triger to trip selecting
        /// </summary>
        public event EventHandler<LiveCellAdapterEventsArgs> OnCell_Click;

        public liveCellAdapter(System.Collections.Generic.List<x_AndroidViews.AbstractCellData> dataSet, x_Android.GridManager gridManager, bool sort, Fragment parentFragment)
            : base(dataSet, gridManager, sort, null)
        {
            _parentFragment = parentFragment;
        }

      
        /// <summary>
        /// Add data click
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="viewType"></param>
        /// <returns></returns>
        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            Android.Views.View v = Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.liveCellAdapter, parent, false);

            // The view type is used as an index into the data set, so it must be a valid position.
            // A value out of range throws ArgumentOutOfRangeException.
            cellMapData mapData = _dataSet[viewType] as cellMapData;
            if (mapData == null)
            {
                // Other entries build their own holder and receive a null click callback; their
                // clicks reach this adapter through the Click event instead.
                var h = _dataSet[viewType].GetHolder(parent, _gridManager,null);
                h.ItemView.SetOnClickListener(click_listener);
                h.ItemView.Click += ItemView_Click;
                return h;
            }
            else
            {
                // Map holders use clsSystem.LayoutGrid rather than the adapter's grid manager, and
                // also receive viewType.
                var h = new cellMapHolder(v, mapData.AssetID, null, clsSystem.LayoutGrid, mapData.Trip, _parentFragment, viewType);
                h.ItemView.SetOnClickListener(click_listener);
                h.ItemView.Click += ItemView_Click;

                return h;
            }
            
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // The first entry whose ItemView is the clicked view wins; for example, a match on the
            // third entry raises DataSetIndex 2. If no entry recorded this view, no event is
            // raised.
            foreach (var data in _dataSet)
            {
                if (data.ItemView == sender)
                {
                    int index = _dataSet.IndexOf(data);
                    //find data index on Array

                    EventHandler<LiveCellAdapterEventsArgs> handler = this.OnCell_Click;
                    if (handler != null)
                    {
                        handler(this, new LiveCellAdapterEventsArgs(data.ItemView, index));
                    }
                    break;
                }
            }
        }

        public void refresh(List<AbstractCellData> dataSet)
        {
            // The list is taken by reference, not copied, so changes the caller later makes to it
            // show up here after the next notification.
            this._dataSet = dataSet;
            this.NotifyDataSetChanged();
        }

        public override void OnDetachedFromRecyclerView(RecyclerView recyclerView)
        {
            
            base.OnDetachedFromRecyclerView(recyclerView);
        }
    }

    /// <summary>
    /// Carries the clicked row's view and that row's position in the adapter's data set at the time
    /// of the click.
    /// </summary>
    public class LiveCellAdapterEventsArgs : System.EventArgs
    {
        public Android.Views.View ItemView { get; set; }
        public int DataSetIndex { get; set; }
        public LiveCellAdapterEventsArgs(Android.Views.View itemView, int dataSetIndex)
        {
            ItemView = itemView;
            DataSetIndex = dataSetIndex;
        }
    }
}
