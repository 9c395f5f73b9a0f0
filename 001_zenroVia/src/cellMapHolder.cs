/*
 * Builds one list row that shows lines of trip text above an embedded map of the trip. The
 * constructor lays the controls out on the grid, styles the text, caches the text views in
 * properties, then starts the map and asks for it asynchronously. The map arrives in OnMapReady,
 * which clears it and draws the current Trip as markers, a polyline and a fitted camera view. Trip
 * is public and is read when the callback runs, not when the holder is built.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Xamarin.Essentials;
using x_AndroidViews;
using x_Android;

using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Support.V4.Widget;
using Android.Support.V4.App;

namespace zenroVia
{
    public class cellMapHolder : AbstractCellHolder, IOnMapReadyCallback
    {
        //SpanHeight to take inside currentFather
        public const int MAP_CELL_HEIGHT = 5;

        private View _view;

        /// <summary>
        /// Must hold at least one point when the map callback runs, because its first and last
        /// entries are read there.
        /// </summary>
        public List<LatLng> Trip { get; set; }

        public ImageView CellIcon { get; set; }
        public TextView TimeStamp { get; set; }
        public TextView StartAddress { get; set; }
        public TextView EndAddress { get; set; }
        public TextView Distance { get; set; }

        public cellMapHolder(View itemView, string assetID, Action<int> listener, GridManager gridLayout, List<LatLng> trip, Android.Support.V4.App.Fragment parentFragment, int rowIndex) : base(itemView, listener, gridLayout)
        {
            Trip = trip;

            _view = itemView;

            _controlManager = new ControlsManager(gridLayout);
            // Controls must be registered before setFonts and setMembers, because both look views
            // up through _controlManager.
            addControls();
            setFonts();
            setMembers();
            MapView mapView = _controlManager[Resource.Id.mapView] as MapView;
            // A MapView has to receive OnCreate before it can supply a map; passing null means no
            // saved state is restored.
            mapView.OnCreate(null);
            // Post puts GetMapAsync on the view's message queue, so the request is made after the
            // constructor returns, and this holder then receives the map callback.
            mapView.Post(() => mapView.GetMapAsync(this));
        }

        private void addControls()
        {
            // The frame starts at row 1 and is MAP_CELL_HEIGHT spans tall, so it ends at row 6.
            // The icon after it uses the five-value form: x 2.35, y 1.5, width .5 span, then 26
            // and 23 as the image width and height values.
            _controlManager.Add(1, 1, 12, MAP_CELL_HEIGHT, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.frameLayoutTitle));

            //cell icon
            _controlManager.Add(.35 + 2, 1.5, .5, 26, 23, _view.FindViewById(Resource.Id.cellIcon));

            // Address texts
            _controlManager.Add(2.9, 1.35, 9.5, .3, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.textViewTimeStamp));
            // The text rows are each .3 spans tall and start .4 apart (1.35, 1.75, 2.15, 2.55), so
            // each row leaves a .1 gap and the last one ends at 2.85.
            _controlManager.Add(2.9, 1.75, 9.5, .3, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.textViewStartAddress));
            _controlManager.Add(2.9, 2.15, 9.5, .3, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.textViewEndAddress));
            // Below the text, the map fills rows 3 to 5.5, and the colored strip runs from 5.97 to
            // 6.0, which is the bottom of the frame.
            _controlManager.Add(2.9, 2.55, 9.5, .3, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.textViewDistance));

            //map view
            _controlManager.Add(2.9, 3, 9.5, 2.5, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.mapView));

            //colored line
            _controlManager.Add(2.9, 5.97, 10, .03, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.viewColoredStripLine));
        }

        private void setFonts()
        {
            var tf = sTypeface.FontRegular;
            foreach (var item in _controlManager.Controls)
            {
                _controlManager.SetFont(item.Value, tf);
            }
        }

        private void setMembers()
        {
            CellIcon = _controlManager.ImageView(Resource.Id.cellIcon);
            TimeStamp = _controlManager.TextView(Resource.Id.textViewTimeStamp);
            StartAddress = _controlManager.TextView(Resource.Id.textViewStartAddress);
            EndAddress = _controlManager.TextView(Resource.Id.textViewEndAddress);
            Distance = _controlManager.TextView(Resource.Id.textViewDistance);

            // The text is a quarter span high, measured in pixels, so it fits inside the .3-span
            // rows laid out in addControls.
            float labelSize = _controlManager.heightBySpan(.25);

            // Dropping the font's extra top and bottom padding keeps the glyphs inside those short
            // rows.
            TimeStamp.SetIncludeFontPadding(false);
            StartAddress.SetIncludeFontPadding(false);
            EndAddress.SetIncludeFontPadding(false);
            Distance.SetIncludeFontPadding(false);

            TimeStamp.SetTextSize(Android.Util.ComplexUnitType.Px, labelSize);
            StartAddress.SetTextSize(Android.Util.ComplexUnitType.Px, labelSize);
            EndAddress.SetTextSize(Android.Util.ComplexUnitType.Px, labelSize);
            Distance.SetTextSize(Android.Util.ComplexUnitType.Px, labelSize);
        }

        #region IOnMapReadyCallback

        void IOnMapReadyCallback.OnMapReady(GoogleMap googleMap)
        {
            // A recycled holder's map still shows the previous trip.
            googleMap.Clear();

            //markers
            MarkerOptions ic_green_map_marker = new MarkerOptions().SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_green_map_marker)).Anchor(.5f, .5f);
            MarkerOptions ic_start_map_marker = new MarkerOptions().SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_start_map_marker));

            googleMap.AddMarker(ic_green_map_marker.SetPosition(Trip[0]));
            googleMap.AddMarker(ic_start_map_marker.SetPosition(Trip[Trip.Count - 1]));


            //line
            PolylineOptions polyOptions = new PolylineOptions();

            LatLngBounds.Builder latlngBuilder = new LatLngBounds.Builder();

            foreach (var item in Trip)
            {
                polyOptions.Add(item);
                latlngBuilder.Include(item);
            }

            polyOptions.InvokeColor((int)sColor.talnotec_darkGreen);
            polyOptions.InvokeWidth(15f);
            googleMap.AddPolyline(polyOptions);

            //camera position
            LatLngBounds bounds = latlngBuilder.Build();
            // Zero padding fits the route's bounds right to the map's edges.
            var cameraUpdate = CameraUpdateFactory.NewLatLngBounds(bounds, 0);
            googleMap.AnimateCamera(cameraUpdate);

        }

        #endregion

    }
}
