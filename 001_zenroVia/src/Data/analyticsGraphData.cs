/*
 * Turns up to 240 daily spent and saved entries into plotted points and four line-graph bitmaps,
 * one for each series over a 240-point span and a 56-point span. All state is static. The
 * constructor stores the raw list and runs Init. Init pads and reverses that list, builds both
 * point lists, assigns pixel coordinates, replaces point values with rolling sums and then renders
 * the bitmaps through getGraph. Each public getter falls back to Init while its backing field is
 * null, so a read before any construction renders from an empty list padded to 240 zero entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using x_Android;


using Android.Graphics;

using static zenroVia.clsSystem;
namespace zenroVia.Data
{    
    public class analyticsGraphData
    {
        // Complete raw data set to calculate all needed stuff
        #region RawDataSet
        private static List<analyticsGraphDataSetEntry> _rawDataSet;
        /// <summary>
        /// Never returns null, because the first read creates an empty list; that is why the null
        /// checks in the getters below always pass.
        /// </summary>
        private static List<analyticsGraphDataSetEntry> RawDataSet
        {
            get
            {
                if (_rawDataSet == null)
                {
                    _rawDataSet = new List<analyticsGraphDataSetEntry>();
                }
                return _rawDataSet;
            }
            set => _rawDataSet = value;
        }
        #endregion RawDataSet

        // Complete data set with only the points that will really displayed on 30 days graph
        #region ThirtyDaysDataSet
        private static List<analyticsGraphPoint> _thirtyDaysDataSet;
        /// <summary>
        /// Holds 240 points, index 0 being the first entry of the reversed raw list; Init gives X
        /// values that grow with the index.
        /// </summary>
        public static List<analyticsGraphPoint> ThirtyDaysDataSet
        {
            get
            {
                if (_thirtyDaysDataSet == null && RawDataSet != null)
                {
                    analyticsGraphData.Init(RawDataSet);
                }
                return _thirtyDaysDataSet;
            }
            set => _thirtyDaysDataSet = value;
        }

        #endregion ThirtyDaysDataSet
        
        // Complete data set with only the points that will really displayed on 7 days graph
        #region SevenDaysDataSet
        private static List<analyticsGraphPoint> _sevenDaysDataSet;
        /// <summary>
        /// Holds the last 56 of the 240 points (indices 184 to 239) built by Init, with their own X
        /// positions and seven-value sums.
        /// </summary>
        public static List<analyticsGraphPoint> SevenDaysDataSet
        {
            get
            {
                if (_sevenDaysDataSet == null && RawDataSet != null)
                {
                    analyticsGraphData.Init(RawDataSet);
                }
                return _sevenDaysDataSet;
            }
            set => _sevenDaysDataSet = value;
            }
        #endregion SevenDaysDataSet

        // Bitmaps for all 4 measurments
        #region Bitmaps
        #region SavedThirty
        private static Bitmap _savedThirtyBitmap;
        /// <summary>
        /// Drawn from the saved series of the 240-point list; like the other three bitmaps, it is
        /// replaced each time Init runs.
        /// </summary>
        public static Bitmap SavedThirtyBitmap
        {
            get
            {
                if (_savedThirtyBitmap == null && RawDataSet != null)
                {
                    Init(rawDataSet:RawDataSet);
                }
                return _savedThirtyBitmap;
            }
            set => _savedThirtyBitmap = value;
        }
        #endregion SavedThirty
        #region SpentThirty
        private static Bitmap _spentThirtyBitmap;
        public static Bitmap SpentThirtyBitmap
        {
            get
            {
                if (_spentThirtyBitmap == null && RawDataSet != null)
                {
                    Init(rawDataSet: RawDataSet);
                }
                return _spentThirtyBitmap;
            }
            set => _spentThirtyBitmap = value;
        }
        #endregion SpentThirty
        #region SavedSeven
        private static Bitmap _savedSevenBitmap;
        public static Bitmap SavedSevenBitmap
        {
            get
            {
                if (_savedSevenBitmap == null && RawDataSet != null)
                {
                    Init(rawDataSet: RawDataSet);
                }
                return _savedSevenBitmap;
            }
            set => _savedSevenBitmap = value;
        }
        #endregion SavedSeven
        #region SpentSeven
        private static Bitmap _spentSevenBitmap;
        public static Bitmap SpentSevenBitmap
        {
            get
            {
                if (_spentSevenBitmap == null && RawDataSet != null)
                {
                    Init(rawDataSet: RawDataSet);
                }
                return _spentSevenBitmap;
            }
            set => _spentSevenBitmap = value;
        }
        #endregion SpentSeven
        #endregion Bitmaps

        #region XSteps
        // Steps on X coordinates for 30 days graph
        public static int XStep30DaysTimeSpan { get; set; }
        // Steps on X coordinates for 7 days graph
        public static int XStep7DaysTimeSpan { get; set; }

        #endregion

        /// <summary>
        /// The list passed in is stored as is, so Init's padding and reversal act on the caller's
        /// own list object.
        /// </summary>
        public analyticsGraphData(List<analyticsGraphDataSetEntry> rawDataSet)
        {
            RawDataSet = rawDataSet;
            Init(rawDataSet);
        }

        #region Init
        /// <summary>
        /// Expects a non-null list. With more than 240 entries, only the first 240 after reversal
        /// become points, which are the last 240 in the original order.
        /// </summary>
        private static void Init(List<analyticsGraphDataSetEntry> rawDataSet)
        {
            // Pads the list up to 240 with zero entries; because padding is appended before the
            // reversal, the zeros end up at the start of the point lists.
            if (rawDataSet.Count < 240)
            {
                for (int i = rawDataSet.Count; i < 240; i++)
                {
                    rawDataSet.Add(new analyticsGraphDataSetEntry("", 0, 0));
                }
            }

            // Each call reverses the shared list again. Init always sets the data sets and
            // bitmaps, so the lazy getters do not run it a second time.
            rawDataSet.Reverse();
            ThirtyDaysDataSet = new List<analyticsGraphPoint>();
            SevenDaysDataSet = new List<analyticsGraphPoint>();

            // Pixel sizes come from ctrlLineGraph span constants passed through ControlsManager's
            // heightBySpan and widthBySpan; the left margin is taken one span smaller.
            var cControlManager = new ControlsManager(LayoutGrid);
            int LOWER_NORMALIZING_GRAPH_BOUND = cControlManager.heightBySpan(ctrlLineGraph.LOWER_NORMALIZING_GRAPH_BOUND);
            int UPPER_NORMALIZING_GRAPH_BOUND = cControlManager.heightBySpan(ctrlLineGraph.UPPER_NORMALIZING_GRAPH_BOUND);
            int GRAPH_BITMAP_WIDTH = cControlManager.widthBySpan(ctrlLineGraph.GRAPH_BITMAP_WIDTH);
            int GRAPH_AREA_LEFT_MARGIN = cControlManager.widthBySpan(ctrlLineGraph.GRAPH_AREA_LEFT_MARGIN-1);
            int GRAPH_AREA_WIDTH = cControlManager.widthBySpan(ctrlLineGraph.GRAPH_AREA_WIDTH);
            int GRAPH_BITMAP_HEIGHT = cControlManager.heightBySpan(ctrlLineGraph.GRAPH_BITMAP_HEIGHT);

            // Height of the band the curves are scaled into; the largest value lands on
            // LOWER_NORMALIZING_GRAPH_BOUND and the smallest on UPPER_NORMALIZING_GRAPH_BOUND.
            double GRAPH_HEIGHT = UPPER_NORMALIZING_GRAPH_BOUND - LOWER_NORMALIZING_GRAPH_BOUND;
            List<double> YValsSpent = rawDataSet.Select(data => (double)data.SpentValue).ToList();
            List<double> YValsSaved = rawDataSet.Select(data => (double)data.SavedValue).ToList();
            double YMinSpentVal = YValsSpent.Min();
            double YMinSavedVal = YValsSaved.Min();
            double YMaxSpentVal = YValsSpent.Max();
            double YMaxSavedVal = YValsSaved.Max();
            double YSpentRange = YMaxSpentVal - YMinSpentVal;
            double YSavedRange = YMaxSavedVal - YMinSavedVal;


            // Builds one point per entry; the else branch runs only if the list is shorter than
            // 240, which the padding above rules out.
            for (int i = 0; i < 240; i++)
            {
                analyticsGraphDataSetEntry cDataSetEntry;
                if(i < rawDataSet.Count)
                {
                    cDataSetEntry = rawDataSet[i];
                }
                else
                {
                    cDataSetEntry = new analyticsGraphDataSetEntry("", 0, 0);
                }
                analyticsGraphPoint cPoint = new analyticsGraphPoint();
                try
                {
                    // Example: a spent min of 0, a max of 100 and a value of 25 in a band from 20
                    // to 220 give 200 * (1 - 0.25) + 20 = 170. A flat series (range 0) puts every
                    // point at Y 0, and an exception here leaves the coordinates as the new point
                    // had them.
                    if (YSpentRange == 0)
                    {
                        cPoint.CoordinateYMainValue = 0;
                    }
                    else
                    {
                        cPoint.CoordinateYMainValue = Convert.ToInt32((GRAPH_HEIGHT * (1 - ((cDataSetEntry.SpentValue - YMinSpentVal) / YSpentRange)))) + LOWER_NORMALIZING_GRAPH_BOUND;
                    }
                    if (YSavedRange == 0)
                    {
                        cPoint.CoordinateYSecondaryValue = 0;
                    }
                    else
                    {
                        cPoint.CoordinateYSecondaryValue = Convert.ToInt32((GRAPH_HEIGHT * (1 - ((cDataSetEntry.SavedValue - YMinSavedVal) / YSavedRange)))) + LOWER_NORMALIZING_GRAPH_BOUND;
                    }
                }
                catch
                { }
                cPoint.MainValue = cDataSetEntry.SpentValue;
                cPoint.SecondaryValue = cDataSetEntry.SavedValue;

                // Derived from the single-day spent value before the rolling sums below overwrite
                // MainValue; for a spent value of 123 this gives 78, 81 and 65.
                cPoint.DrivingValue = (cPoint.MainValue % 10) + 75;
                cPoint.DisciplineValue = (cPoint.MainValue % 10) + 78;
                cPoint.ProductivityValue = (cPoint.MainValue % 15) + 62;


                ThirtyDaysDataSet.Add(cPoint);
                // Indices 184 to 239 are the last 56 of the 240 points, which form the seven-day
                // span.
                if (i > 183)
                {
                    analyticsGraphPoint cPointClone = cPoint.Clone();
                    SevenDaysDataSet.Add(cPointClone);
                }
            }

            // Integer division, so leftover pixels are dropped. Example: width 1200, margin 40 and
            // area 200 leave 960 pixels, giving a step of 4 for 240 points and 17 for 56 (952
            // pixels used).
            XStep30DaysTimeSpan = (GRAPH_BITMAP_WIDTH - GRAPH_AREA_LEFT_MARGIN - GRAPH_AREA_WIDTH) / 240;
            XStep7DaysTimeSpan = (GRAPH_BITMAP_WIDTH - GRAPH_AREA_LEFT_MARGIN - GRAPH_AREA_WIDTH) / 56;

            int DayXCoordinatesMinus30 = XStep30DaysTimeSpan * 240;
            int DayXCoordinatesMinus7 = XStep7DaysTimeSpan * 56;


            // Self calculated
            // Thirty days graph
            int count = 239;
            // Walks X from right to left and fills indices 239 down to 0; with the example above,
            // X runs 1000, 996 ... 44, so index 0 sits one step right of the margin.
            for (int i = DayXCoordinatesMinus30 + GRAPH_AREA_LEFT_MARGIN; i > GRAPH_AREA_LEFT_MARGIN; i -= XStep30DaysTimeSpan)
            {
                if(count >= ThirtyDaysDataSet.Count)
                {
                    break;
                }
                ThirtyDaysDataSet[count].CoordinateX = i;
                count -= 1;
            }
            // Sevan days graph
            count = 55;
            // Same walk for 56 points: with step 17 and margin 40, index 55 gets 992 and index 0
            // gets 57.
            for (int i = DayXCoordinatesMinus7 + GRAPH_AREA_LEFT_MARGIN; i > GRAPH_AREA_LEFT_MARGIN; i -= XStep7DaysTimeSpan)
            {
                if (count >= SevenDaysDataSet.Count)
                {
                    break;
                }
                SevenDaysDataSet[count].CoordinateX = i;
                count -= 1;
            }

            // Neighbors graph value calculation - 30 days
            int numOfDays = 29;
            // From index 29 on, each point's values become the sum of that day and the 29 before
            // it (30 values), each truncated to int; points 0 to 28 keep their single-day values.
            // The Y coordinates still reflect single-day values.
            for (int i = numOfDays; i < ThirtyDaysDataSet.Count; i++)
            {
                int totalThirtyDaysMainValue = 0;
                int totalThirtyDaysSecondaryValue = 0;
                for (int j = (i - numOfDays); j <= i; j++)
                {
                    if(j >= YValsSpent.Count)
                    {
                        break;
                    }
                    totalThirtyDaysMainValue += (int)YValsSpent[j];
                    totalThirtyDaysSecondaryValue += (int)YValsSaved[j];
                }
                ThirtyDaysDataSet[i].MainValue = totalThirtyDaysMainValue;
                ThirtyDaysDataSet[i].SecondaryValue = totalThirtyDaysSecondaryValue;
            }
            


            // Neighbors graph value calculation - 7 days
            numOfDays = 6;
            // Seven-day point i maps to raw index i + 184, so each sum covers raw indices i + 178
            // to i + 184 (7 values); points 0 to 5 keep their single-day values.
            for (int i = numOfDays; i < SevenDaysDataSet.Count; i++)
            {
                int totalSevenDaysMainValue = 0;
                int totalSevenDaysSecondaryValue = 0;
                for (int j = (i - numOfDays); j <= i; j++)
                {
                    if (j >= YValsSpent.Count)
                    {
                        break;
                    }
                    totalSevenDaysMainValue += (int)YValsSpent[j + 184];
                    totalSevenDaysSecondaryValue += (int)YValsSaved[j + 184];
                }
                SevenDaysDataSet[i].MainValue = totalSevenDaysMainValue;
                SevenDaysDataSet[i].SecondaryValue = totalSevenDaysSecondaryValue;
            }

            // Bitmaps
            SpentThirtyBitmap = getGraph(pxWidth: GRAPH_BITMAP_WIDTH, pxHeight: GRAPH_BITMAP_HEIGHT, points: ThirtyDaysDataSet, isMainVal: true);
            // The spent bitmaps pass isMainVal true and the saved bitmaps pass false, which makes
            // getGraph plot CoordinateYSecondaryValue; all four bitmaps share one pixel size.
            SavedThirtyBitmap = getGraph(pxWidth: GRAPH_BITMAP_WIDTH, pxHeight: GRAPH_BITMAP_HEIGHT, points: ThirtyDaysDataSet, isMainVal: false);
            SpentSevenBitmap = getGraph(pxWidth: GRAPH_BITMAP_WIDTH, pxHeight: GRAPH_BITMAP_HEIGHT, points: SevenDaysDataSet, isMainVal: true);
            SavedSevenBitmap = getGraph(pxWidth: GRAPH_BITMAP_WIDTH, pxHeight: GRAPH_BITMAP_HEIGHT, points: SevenDaysDataSet, isMainVal: false);
        }
        #endregion Init


        #region getGraph
        /// <summary>
        /// Draws one series onto a new ARGB_8888 bitmap in two passes: first a white fill of the
        /// area between the top edge and the curve, then a 2 dp dark green stroke along the curve.
        /// Needs at least one point, since points[0] is read.
        /// </summary>
        private static Bitmap getGraph(int pxWidth, int pxHeight, List<analyticsGraphPoint> points, bool isMainVal)
        {


            var bitmap = Bitmap.CreateBitmap(width: pxWidth, height: pxHeight, config: Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);

            var paintPolygon = new Paint();
            paintPolygon.Color = sColor.my_white;
            paintPolygon.SetStyle(Paint.Style.Fill);

            Path polygonPath1 = new Path();
            polygonPath1.Reset();
            // The fill path starts and ends at the top-left corner and returns along the top edge
            // through (pxWidth, 0), so it covers what lies above the curve.
            polygonPath1.MoveTo(0, 0);
            polygonPath1.LineTo(0, 0);
            for (int i = 0; i < points.Count; ++i)
            {
                var point = points[i];
                if (isMainVal)
                    polygonPath1.LineTo(point.CoordinateX, point.CoordinateYMainValue);
                else
                    polygonPath1.LineTo(point.CoordinateX, point.CoordinateYSecondaryValue);
            }

            polygonPath1.LineTo(pxWidth, 0);
            polygonPath1.LineTo(0, 0);
            canvas.DrawPath(polygonPath1, paintPolygon);


            Path polygonPath = new Path();
            var paint = new Paint();
            paint.StrokeWidth = GridManager.dpToPixel(2);
            paint.SetStyle(Paint.Style.Stroke);
            paint.Color = sColor.talnotec_darkGreen;


            polygonPath.Reset();
            // The stroke starts and ends 1 dp above the bottom edge, under the first and last
            // points, giving vertical legs at both ends; with Style.Stroke the path is outlined,
            // not filled.
            polygonPath.MoveTo(points[0].CoordinateX, pxHeight - GridManager.dpToPixel(1));



            for (int i = 0; i < points.Count; ++i)
            {
                var point = points[i];

                if (isMainVal)
                    polygonPath.LineTo(point.CoordinateX, point.CoordinateYMainValue);
                else
                    polygonPath.LineTo(point.CoordinateX, point.CoordinateYSecondaryValue);
            }


            polygonPath.LineTo(points[points.Count - 1].CoordinateX, pxHeight - GridManager.dpToPixel(1));

            canvas.DrawPath(polygonPath, paint);


            return bitmap;
        }
        #endregion
    }
}
