/*
 * Holds one trip row's display values (icon, time stamp, start and end addresses, distance) and
 * the trip's points. On bind it copies them into a cellMapHolder, then asks that holder's map view
 * for its map so the route can be drawn. It builds no holder itself: liveCellAdapter recognises
 * these entries and constructs the cellMapHolder.
 */
using System;
using System.Collections.Generic;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using x_Android;
using x_AndroidViews;

namespace zenroVia
{
    public class cellMapData : x_AndroidViews.AbstractCellData
    {
        public Android.Graphics.Bitmap CellIcon { get; set; }
        public Android.Support.V4.App.Fragment ParentFragment { get; set; }
        public string TimeStamp { get; set; }
        public string StartAddress { get; set; }
        public string EndAddress { get; set; }
        public string Distance { get; set; }

        public List<LatLng> Trip { get; set; }

        public string AssetID { get; set; }

        public cellMapData(Fragment parentFragment, int assetID, string timeStamp, string fromAddress, string toAddress, string distance, Bitmap cellIcon, List<LatLng> trip)
        {
            ParentFragment = parentFragment;
            TimeStamp = timeStamp;
            StartAddress = fromAddress;
            EndAddress = toAddress;
            Distance = distance;
            CellIcon = cellIcon;
            Trip = trip;

            // The numeric id is kept as text, so 42 becomes "42", and liveCellAdapter passes it on
            // when it builds the cellMapHolder.
            AssetID = assetID.ToString();
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            cellMapHolder h = holder as cellMapHolder;

            if (h == null)
                return;

            // Every displayed field is overwritten on each bind, so a recycled holder carries none
            // of its previous row's values.
            h.CellIcon.SetImageBitmap (CellIcon);
            h.TimeStamp.Text = TimeStamp;
            h.StartAddress.Text = StartAddress;
            h.EndAddress.Text = EndAddress;
            h.Distance.Text = Distance;

            // Every bind swaps the holder's route for this cell's trip points and asks for the map
            // again, so a recycled holder redraws the route of the current row.
            h.Trip = Trip;
            (h.ItemView.FindViewById(Resource.Id.mapView) as Android.Gms.Maps.MapView).GetMapAsync(h);
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            // Returns null because liveCellAdapter only calls GetHolder for entries that are not
            // cellMapData, and builds cellMapHolder directly for these.
            return null;
        }

        /// <summary>
        /// CellIcon may be shared with other cells, so only the reference is dropped.
        /// </summary>
        public override void Dispose()
        {
            CellIcon = null;
            System.GC.Collect();
        }
    }
}
