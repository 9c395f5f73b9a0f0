/*
 * Describes one recorded trip: start and end time stamps, start and end addresses, a duration
 * string and the route as a list of LatLng points. The text constructor parses the route from a
 * string, while the JSON constructor takes a ready list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Android.Gms.Maps.Model;
using Newtonsoft.Json;

namespace zenroVia.Data
{
	public class liveTrips
	{
        #region TimestampStart
        public string TimestampStart { get; set; }
        #endregion

        #region TimestampEnd
        public string TimestampEnd { get; set; }
		#endregion

        #region AddressStart
        public string AddressStart { get; set; }
        #endregion

        #region AddressEnd
        public string AddressEnd { get; set; }
		#endregion

        #region Duration
        public string Duration { get; set; }
        #endregion

        #region Trip
        /// <summary>
        /// Null when the text constructor gets a null or empty vertex string; otherwise only the
        /// constructors set it.
        /// </summary>
        public List<LatLng> Trip { get; private set; }
		#endregion

        #region RecyclerViewId
        public int RecyclerViewId { get; set; }
		#endregion

        public liveTrips(string startTime, string endTime, string addressStart, string addressEnd, string duration, string tripVertices)
		{
			TimestampStart = startTime;
			TimestampEnd = endTime;
			AddressStart = addressStart;
			AddressEnd = addressEnd;
			Duration = duration;
            updateTrip(tripVertices);
            RecyclerViewId = 0;
        }

        [JsonConstructor]
        public liveTrips(string timestampStart, string timestampEnd, string addressStart, string addressEnd, string duration, List<LatLng> trip, int recyclerViewId)
        {
            TimestampStart = timestampStart;
            TimestampEnd = timestampEnd;
            AddressStart = addressStart;
            AddressEnd = addressEnd;
            Duration = duration;
            Trip = trip;
            RecyclerViewId = recyclerViewId;
        }

        /// <summary>
        /// Expects "(lat,lng),(lat,lng),...". Example: "(35.1, 24.2),(35.3,24.4)" loses its spaces
        /// and outer brackets, splits on "),(" into "35.1,24.2" and "35.3,24.4", and each part
        /// becomes a LatLng. Numbers are parsed with the invariant culture, so the decimal
        /// separator is a dot.
        /// </summary>
        private void updateTrip(string tripVertices)
        {
            if (string.IsNullOrEmpty(tripVertices))
                return;
            Trip = new List<LatLng>();
            string cTripVertices = tripVertices;
            // Remove spaces
            cTripVertices = cTripVertices.Replace(" ", string.Empty);
            try
            {
                // Remove external boundries
                cTripVertices = cTripVertices.TrimStart('(');
                cTripVertices = cTripVertices.TrimEnd(')');

                // Split string into parts
                string[] _parts = cTripVertices.Split(new string[] { "),(" }, StringSplitOptions.None);

                foreach (string part in _parts)
                {
                    // A part that fails to parse is skipped, so Trip may hold fewer points than
                    // the text had, or none; values after the second comma of a part are ignored.
                    try
                    {
                        //Split string into coordinate parts
                        string[] _coordinates = part.Split(new string[] { "," }, StringSplitOptions.None);
                        Trip.Add(new LatLng(Convert.ToDouble(_coordinates[0], CultureInfo.InvariantCulture), Convert.ToDouble(_coordinates[1], CultureInfo.InvariantCulture)));
                    }
                    catch { }
                }
            }
            catch (Exception)
            { }
        }

	}
}
