/*
 * Draws a trip on a Google map once the map is ready: a marker at each end, a polyline through
 * every point, and a camera move that fits all the points. The list given at construction is read
 * only in OnMapReady, which indexes its first and last entries, so it must hold at least one
 * point.
 */
using System;
using System.Collections.Generic;


using Java.Lang;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Widget;
using Android.Content;
using Xamarin.Essentials;
using x_Android;


namespace zenroVia
{
    public class MyMapCallback : Java.Lang.Object, IOnMapReadyCallback
    {
        private List<LatLng> Trip { get; set; }


        public MyMapCallback(List<LatLng> trip)
        {
            Trip = trip;
        }

        #region IOnMapReadyCallback

        public void OnMapReady(GoogleMap googleMap)
        {
            //markers
            MarkerOptions ic_green_map_marker = new MarkerOptions().SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_green_map_marker)).Anchor(.5f, .5f);
            MarkerOptions ic_start_map_marker = new MarkerOptions().SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_start_map_marker));

            // The first icon is centered on Trip[0] by its .5/.5 anchor, and the second sits on
            // the last point.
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

            polyOptions.InvokeColor((int)x_Android.sColor.talnotec_darkGreen);
            polyOptions.InvokeWidth(15f);
            googleMap.AddPolyline(polyOptions);

            //camera position
            LatLngBounds bounds = latlngBuilder.Build();
            // Padding is 15 percent of the width of 9.2 grid spans, so a width of 1000 pixels
            // gives 150.
            var cameraUpdate = CameraUpdateFactory.NewLatLngBounds(bounds, 
                clsSystem.LayoutGrid.widthBySpan(9.2) * 15 / 100);
            googleMap.AnimateCamera(cameraUpdate);

        }

        #endregion

    }
}
