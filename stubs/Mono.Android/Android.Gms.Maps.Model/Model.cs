// Stand-in for the Android host: Google Maps model types (positions, camera, markers, shapes).
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        /// <summary>
        /// The values are stored as given. Android's LatLng clamps latitude to -90..90 and wraps
        /// longitude into -180 (inclusive) to 180 (exclusive), so here 200 stays 200 rather than
        /// becoming -160.
        /// </summary>
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.#####}, {1:0.#####})", Latitude, Longitude);
        }
    }

    public class LatLngBounds : Java.Lang.Object
    {
        internal LatLngBounds(List<LatLng> points)
        {
            Points = points;
        }

        internal List<LatLng> Points { get; }

        public class Builder : Java.Lang.Object
        {
            readonly List<LatLng> _points = new List<LatLng>();

            public Builder()
            {
            }

            public Builder Include(LatLng point)
            {
                _points.Add(point);
                return this;
            }

            /// <summary>
            /// With no points included this returns bounds over an empty list, while Android's
            /// Builder.build throws IllegalStateException.
            /// </summary>
            public LatLngBounds Build()
            {
                return new LatLngBounds(new List<LatLng>(_points));
            }
        }
    }

    public class CameraPosition : Java.Lang.Object
    {
        internal CameraPosition()
        {
        }

        public LatLng Target { get; set; }

        internal float Zoom { get; set; }

        internal float Bearing { get; set; }

        public static Builder InvokeBuilder()
        {
            return new Builder();
        }

        public sealed class Builder : Java.Lang.Object
        {
            readonly CameraPosition _position = new CameraPosition();

            internal Builder()
            {
            }

            public Builder Target(LatLng location)
            {
                _position.Target = location;
                return this;
            }

            public Builder Zoom(float zoom)
            {
                _position.Zoom = zoom;
                return this;
            }

            public Builder Bearing(float bearing)
            {
                _position.Bearing = bearing;
                return this;
            }

            public CameraPosition Build()
            {
                return new CameraPosition { Target = _position.Target, Zoom = _position.Zoom, Bearing = _position.Bearing };
            }
        }
    }

    /// <summary>
    /// An icon named after the app's drawable it came from.
    /// </summary>
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }

    public sealed class BitmapDescriptorFactory : Java.Lang.Object
    {
        BitmapDescriptorFactory()
        {
        }

        public static BitmapDescriptor FromResource(int resourceId)
        {
            return new BitmapDescriptor(AndroidHost.Res.NameOf("Drawable", resourceId) ?? "#" + resourceId);
        }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng _position;
        internal BitmapDescriptor _icon;

        public MarkerOptions()
        {
        }

        public MarkerOptions SetPosition(LatLng latlng)
        {
            _position = latlng;
            return this;
        }

        public MarkerOptions SetIcon(BitmapDescriptor icon)
        {
            _icon = icon;
            return this;
        }

        /// <summary>
        /// The anchor is ignored here, while Android stores it as the point of the icon placed at
        /// the marker position.
        /// </summary>
        public MarkerOptions Anchor(float u, float v)
        {
            return this;
        }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options)
        {
            Position = options._position;
            Icon = options._icon;
        }

        public LatLng Position { get; set; }

        internal BitmapDescriptor Icon { get; private set; }

        public void SetIcon(BitmapDescriptor iconDescriptor)
        {
            Icon = iconDescriptor;
        }
    }

    public class PolygonOptions : Java.Lang.Object
    {
        internal readonly List<LatLng> _points = new List<LatLng>();

        public PolygonOptions()
        {
        }

        public PolygonOptions Add(LatLng point)
        {
            _points.Add(point);
            return this;
        }
    }

    public sealed class Polygon : Java.Lang.Object
    {
        internal Polygon(List<LatLng> points)
        {
            Points = new List<LatLng>(points);
        }

        internal List<LatLng> Points { get; }
    }

    public class PolylineOptions : Java.Lang.Object
    {
        internal readonly List<LatLng> _points = new List<LatLng>();

        public PolylineOptions()
        {
        }

        public PolylineOptions Add(LatLng point)
        {
            _points.Add(point);
            return this;
        }

        /// <summary>
        /// The colour is ignored, and so is the width in InvokeWidth below. Android keeps both on
        /// the options and applies them to the drawn line.
        /// </summary>
        public PolylineOptions InvokeColor(int color)
        {
            return this;
        }

        public PolylineOptions InvokeWidth(float width)
        {
            return this;
        }
    }

    public sealed class Polyline : Java.Lang.Object
    {
        internal Polyline(List<LatLng> points)
        {
            Points = new List<LatLng>(points);
        }

        internal List<LatLng> Points { get; }
    }
}
