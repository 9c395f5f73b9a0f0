// Stand-in for the Android host: Google Maps (android.gms.maps). The map records its type,
// camera, markers, polygons and polylines; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Util;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;
        public const int MapTypeSatellite = 2;
        public const int MapTypeTerrain = 3;
        public const int MapTypeHybrid = 4;

        internal readonly List<Marker> _markers = new List<Marker>();
        internal readonly List<Polygon> _polygons = new List<Polygon>();
        internal readonly List<Polyline> _polylines = new List<Polyline>();
        readonly UiSettings _uiSettings = new UiSettings();

        internal GoogleMap(GoogleMapOptions options)
        {
            MapType = options == null ? MapTypeNormal : options._mapType;
            Camera = options?._camera;
        }

        internal CameraPosition Camera { get; private set; }

        internal LatLngBounds Bounds { get; private set; }

        public int MapType { get; set; }

        public bool MyLocationEnabled { get; set; }

        public UiSettings UiSettings
        {
            get { return _uiSettings; }
        }

        /// <summary>
        /// Raised when the app moves the camera (reason 3: developer animation).
        /// </summary>
        public event EventHandler<CameraMoveStartedEventArgs> CameraMoveStarted;

        public Marker AddMarker(MarkerOptions options)
        {
            Marker marker = new Marker(options);
            _markers.Add(marker);
            return marker;
        }

        public Polygon AddPolygon(PolygonOptions options)
        {
            Polygon polygon = new Polygon(options._points);
            _polygons.Add(polygon);
            return polygon;
        }

        public Polyline AddPolyline(PolylineOptions options)
        {
            Polyline polyline = new Polyline(options._points);
            _polylines.Add(polyline);
            return polyline;
        }

        /// <summary>
        /// Android animates the camera over time, and for a bounds update it works out a target and
        /// zoom that fit the bounds. This stub sets a position update at once. A bounds update only
        /// records the bounds and keeps the previous Camera, which then no longer matches them.
        /// </summary>
        public void AnimateCamera(CameraUpdate update)
        {
            if (update._position != null)
            {
                Camera = update._position;
                Bounds = null;
            }
            else
            {
                Bounds = update._bounds;
            }

            AndroidHost.Looper.Post(() => CameraMoveStarted?.Invoke(this, new CameraMoveStartedEventArgs(3)));
        }

        public void Clear()
        {
            _markers.Clear();
            _polygons.Clear();
            _polylines.Clear();
        }

        public class CameraMoveStartedEventArgs : EventArgs
        {
            internal CameraMoveStartedEventArgs(int reason)
            {
                Reason = reason;
            }

            public int Reason { get; }
        }
    }

    public class UiSettings : Java.Lang.Object
    {
        internal UiSettings()
        {
        }

        public bool MyLocationButtonEnabled { get; set; }
    }

    public class GoogleMapOptions : Java.Lang.Object
    {
        internal int _mapType = GoogleMap.MapTypeNormal;
        internal CameraPosition _camera;

        public GoogleMapOptions()
        {
        }

        public GoogleMapOptions InvokeMapType(int mapType)
        {
            _mapType = mapType;
            return this;
        }

        public GoogleMapOptions InvokeCamera(CameraPosition camera)
        {
            _camera = camera;
            return this;
        }

        /// <summary>
        /// This option is ignored, as are the scroll-gesture and zoom-control options below.
        /// Android applies them to the map's UI settings.
        /// </summary>
        public GoogleMapOptions InvokeCompassEnabled(bool enabled)
        {
            return this;
        }

        public GoogleMapOptions InvokeScrollGesturesEnabled(bool enabled)
        {
            return this;
        }

        public GoogleMapOptions InvokeZoomControlsEnabled(bool enabled)
        {
            return this;
        }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraPosition _position;
        internal LatLngBounds _bounds;

        internal CameraUpdate()
        {
        }
    }

    public class CameraUpdateFactory : Java.Lang.Object
    {
        CameraUpdateFactory()
        {
        }

        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition)
        {
            return new CameraUpdate { _position = cameraPosition };
        }

        /// <summary>
        /// The padding is dropped here, while Android keeps that many pixels clear around the
        /// bounds when it fits the camera.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding)
        {
            return new CameraUpdate { _bounds = bounds };
        }
    }

    /// <summary>
    /// A view showing a map; GetMapAsync calls back with the map on the UI thread.
    /// </summary>
    public class MapView : Android.Widget.FrameLayout
    {
        internal readonly GoogleMap _map;

        public MapView(Context context) : this(context, (GoogleMapOptions)null)
        {
        }

        public MapView(Context context, IAttributeSet attrs) : this(context, (GoogleMapOptions)null)
        {
        }

        internal MapView(Context context, GoogleMapOptions options) : base(context)
        {
            _map = new GoogleMap(options);
        }

        /// <summary>
        /// This does nothing here. Android's MapView needs OnCreate and the other lifecycle calls
        /// forwarded to it before the map works.
        /// </summary>
        public void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            AndroidHost.Looper.Post(() => callback.OnMapReady(_map));
        }
    }

    /// <summary>
    /// A fragment whose view is a MapView; GetMapAsync calls back once the map is ready.
    /// </summary>
    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        GoogleMapOptions _options;
        GoogleMap _map;

        public SupportMapFragment()
        {
        }

        public static SupportMapFragment NewInstance(GoogleMapOptions options)
        {
            return new SupportMapFragment { _options = options };
        }

        GoogleMap Map
        {
            get
            {
                if (_map == null)
                {
                    _map = new GoogleMap(_options);
                }

                return _map;
            }
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            MapView view = new MapView(container.Context, _options);
            view.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);
            _map = view._map;
            return view;
        }

        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            AndroidHost.Looper.Post(() => callback.OnMapReady(Map));
        }
    }
}
