/*
 * Shows a horizontally scrolling line-graph bitmap behind a fixed window marked by two dots, and
 * reports the point under the window's right edge as the user scrolls. OnCreateView copies the
 * point lists and x-steps from the static analyticsGraphData and lays the views out through a
 * ControlsManager. It then reads their pixel sizes back and places the dots at the first and last
 * points. Each scroll snaps both window edges to the nearest point step, moves the dots to those
 * points' heights and raises OnValueChanged. Toggle switches between four graphs (spent or saved,
 * 7 or 30 days); spent graphs read each point's main Y coordinate and saved graphs its secondary
 * one.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Support.V4.App;
using x_Android;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content;
using System.Linq;
using Android.Views.Animations;
using zenroVia.Data;

namespace zenroVia
{
    public class ctrlLineGraph : Fragment
    {
        public static readonly double GRAPH_AREA_WIDTH = 3; //mediumPoints = 2.6;
        public static readonly double GRAPH_AREA_LEFT_MARGIN = 5.5; //mediumPoints = 5;
        public static readonly double GRAPH_BITMAP_WIDTH = 33;
        public static readonly double GRAPH_BITMAP_HEIGHT = 1.1; //mediumPoints = 0.6
        public static readonly double LOWER_NORMALIZING_GRAPH_BOUND = 0.2;
        public static readonly double UPPER_NORMALIZING_GRAPH_BOUND = 0.8;
        /// <summary>
        /// When false, as set through the second constructor, the initial scroll to the right end
        /// and every scale-from-top animation are skipped; the parameterless constructor leaves it
        /// on.
        /// </summary>
        private bool _isAnimateOn = true;

        /// <summary>
        /// Selects the bitmap, point list, x-step and Y coordinate in use; it holds the enum's
        /// default value until Toggle sets it, and getCurrentPointList returns an empty list for
        /// any value outside the four handled graphs.
        /// </summary>
        eToggleGraphs _currentGraph;
        /// <summary>
        /// Pixel sizes filled by initSizes from the layout parameters of the views registered in
        /// addControls; dot placement and scroll snapping both read them.
        /// </summary>
        int _graphImgWidth;
        int _leftMarginArea;
        int _areaWidth;
        int _dotMidSize;
        int _topScrollMargin;
        int _scrollSpan;
        int _imgHeight;
        ControlsManager _controlManager;
        View _view;


        /// <summary>
        /// Horizontal spacing between neighbouring points of each data set, in the same pixel units
        /// as CoordinateX; getNearestWholeMultiple snaps to multiples of these.
        /// </summary>
        int _sevenDaysXStep;
        int _thirtyDaysXStep;

        public List<analyticsGraphPoint> ThirtyDaysDataSet { get; set; }
        public List<analyticsGraphPoint> SevenDaysDataSet { get; set; }

        /// <summary>
        /// Raised on each scroll change that finds a non-empty point list, with the values of the
        /// point at the window's right edge.
        /// </summary>
        public event EventHandler<GraphEventsArgs> OnValueChanged;

        public ctrlLineGraph() { }

        public ctrlLineGraph(bool shouldAnimate)
        {
            _isAnimateOn = shouldAnimate;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // With attachToRoot false, the fragment manager adds the returned view to the
            // container itself.
            _view = inflater.Inflate(Resource.Layout.ctrlLineGraph, container, false);

            //Init Data
            this.ThirtyDaysDataSet = analyticsGraphData.ThirtyDaysDataSet;
            this.SevenDaysDataSet = analyticsGraphData.SevenDaysDataSet;

            _thirtyDaysXStep = analyticsGraphData.XStep30DaysTimeSpan;
            _sevenDaysXStep = analyticsGraphData.XStep7DaysTimeSpan;



            //Render
            addControls();

            // addControls must run first because labels, sizes and dots all look views up through
            // _controlManager, and initSizes must precede initScrollAndDotPosition, whose margins
            // use _dotMidSize and _topScrollMargin.
            loadScalesTextLabels();
            initSizes();

            Bitmap bmp = analyticsGraphData.SpentThirtyBitmap;
            _controlManager.ImageView(Resource.Id.imgScrollView).SetImageBitmap(bmp);


            initScrollAndDotPosition();

            HorizontalScrollView scrollview = (HorizontalScrollView)_controlManager[Resource.Id.ctrlHorizontalScrollView];
            scrollview.ScrollChange += Scrollview_OnScrollChange;


            
            


            // Posted so it runs after the inflated view is attached and the scroll view has
            // content to scroll; scrolling fully right shows the end labelled with the current
            // month or week and also fires Scrollview_OnScrollChange.
            _view.Post(() =>
            {
                if(_isAnimateOn)
                    scrollview.FullScroll(Android.Views.FocusSearchDirection.Right);
                Animate();
            });

            return _view;
        }
        /// <summary>
        /// Before OnCreateView has built _controlManager this does nothing. An unhandled enum value
        /// shows the 30-day spent bitmap but leaves _currentGraph as it was, so the dots and labels
        /// keep following the earlier graph.
        /// </summary>
        public void Toggle(eToggleGraphs toGraph)
        {
            if (_controlManager == null)
                return;

            switch (toGraph)
            {
                case eToggleGraphs.spent30:
                    _controlManager.ImageView(Resource.Id.imgScrollView).SetImageBitmap(analyticsGraphData.SpentThirtyBitmap);
                    _currentGraph = eToggleGraphs.spent30;
                    break;
                case eToggleGraphs.spent7:
                    _controlManager.ImageView(Resource.Id.imgScrollView).SetImageBitmap(analyticsGraphData.SpentSevenBitmap);
                    _currentGraph = eToggleGraphs.spent7;
                    break;
                case eToggleGraphs.saved30:
                    _controlManager.ImageView(Resource.Id.imgScrollView).SetImageBitmap(analyticsGraphData.SavedThirtyBitmap);
                    _currentGraph = eToggleGraphs.saved30;
                    break;
                case eToggleGraphs.saved7:
                    _controlManager.ImageView(Resource.Id.imgScrollView).SetImageBitmap(analyticsGraphData.SavedSevenBitmap);
                    _currentGraph = eToggleGraphs.saved7;
                    break;
                default:
                    _controlManager.ImageView(Resource.Id.imgScrollView).SetImageBitmap(analyticsGraphData.SpentThirtyBitmap);
                    break;
            }

            // The dots return to the first and last points of the new list whatever the scroll
            // position is, and the labels switch between month and day/month form.
            initScrollAndDotPosition();
            loadScalesTextLabels();

            Animate();
        }
        /// <summary>
        /// Uses _view's context, so OnCreateView must have run first.
        /// </summary>
        public void Animate()
        {
            if (_isAnimateOn)
            {
                Animation anim = AnimationManager.Scale_From_Top(_view.Context, 1000);

                _controlManager[Resource.Id.imgScrollView].StartAnimation(anim);
            }
        }

        /// <summary>
        /// Positions go to ControlsManager along with clsSystem.LayoutGrid, which viewSplash builds
        /// as a 12 by 12 GridManager, so that grid must exist first. The graph area spans 5.5 to
        /// 8.5, the vertical markers sit at its edges and the dots just inside them; the 33-wide
        /// bitmap exceeds the 12 columns, hence the horizontal scroll view, and the nine labels are
        /// 2.95 apart from 5.5 to 29.1.
        /// </summary>
        private void addControls()
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            _controlManager.Add(_view.FindViewById(Resource.Id.ctrlHorizontalScrollView));
            _controlManager.Add(GRAPH_AREA_LEFT_MARGIN, 2, GRAPH_AREA_WIDTH, 1.1, ControlsManager.eLayoutOptions.topLeft, _view.FindViewById(Resource.Id.vwGraphArea));
            _controlManager.Add(1, 2, GRAPH_BITMAP_WIDTH, GRAPH_BITMAP_HEIGHT, ControlsManager.eLayoutOptions.topLeft, _view.FindViewById(Resource.Id.imgScrollView));
            _controlManager.Add(5.5, 2, 0.05, 1.1, ControlsManager.eLayoutOptions.topLeft, _view.FindViewById(Resource.Id.vwVerticalLeftArrow));
            _controlManager.Add(8.45, 2, 0.05, 1.1, ControlsManager.eLayoutOptions.topLeft, _view.FindViewById(Resource.Id.vwVerticalRightArrow));
            _controlManager.Add(8.475, 2, 0.35, ControlsManager.eLayoutOptions.horizontal, _view.FindViewById(Resource.Id.vwHorizontalRightArrow));
            _controlManager.Add(5.525, 2, 0.35, ControlsManager.eLayoutOptions.horizontal, _view.FindViewById(Resource.Id.vwHorizontalLeftArrow));
            _controlManager.Add(5.5, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.horizontalLabel, _view.FindViewById(Resource.Id.lblHorizontalScale5));
            _controlManager.Add(8.45, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.horizontalLabel, _view.FindViewById(Resource.Id.lblHorizontalScale5_5));
            _controlManager.Add(11.4, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.horizontalLabel, _view.FindViewById(Resource.Id.lblHorizontalScale6));
            _controlManager.Add(14.35, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.horizontalLabel, _view.FindViewById(Resource.Id.lblHorizontalScale6_5));
            _controlManager.Add(17.3, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.horizontalLabel, _view.FindViewById(Resource.Id.lblHorizontalScale7));
            _controlManager.Add(20.25, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.horizontalLabel, _view.FindViewById(Resource.Id.lblHorizontalScale7_5));
            _controlManager.Add(23.2, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.horizontalLabel, _view.FindViewById(Resource.Id.lblHorizontalScale8));
            _controlManager.Add(26.15, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.horizontalLabel, _view.FindViewById(Resource.Id.lblHorizontalScale8_5));
            _controlManager.Add(29.1, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.horizontalLabel, _view.FindViewById(Resource.Id.lblHorizontalScale9));

            _controlManager[Resource.Id.vwHorizontalLeftArrow].Background = clsSystem.getOvalBackground(sColor.talnotec_darkGreen, sColor.talnotec_darkGreen);
            _controlManager[Resource.Id.vwHorizontalRightArrow].Background = clsSystem.getOvalBackground(sColor.talnotec_darkGreen, sColor.talnotec_green);
        } 
        /// <summary>
        /// Converts the grid layout into pixels by reading back the layout parameters that
        /// addControls produced.
        /// </summary>
        private void initSizes()
        {
            _graphImgWidth = _controlManager[Resource.Id.imgScrollView].LayoutParameters.Width;
            _leftMarginArea = ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwGraphArea].LayoutParameters).LeftMargin;
            _areaWidth = ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwGraphArea].LayoutParameters).Width;
            // Half the dot height, subtracted later so that a dot is centred on a point's Y
            // instead of hanging below it.
            _dotMidSize = ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalRightArrow].LayoutParameters).Height / 2;
            _topScrollMargin = ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwGraphArea].LayoutParameters).TopMargin;
            _imgHeight = ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.imgScrollView].LayoutParameters).Height;

            // Image width minus the left margin on both sides minus the area width; e.g. a 3300 px
            // image, a 550 px margin and a 300 px area give 3300 - 1100 - 300 = 1900.
            _scrollSpan = (_graphImgWidth) - (_leftMarginArea * 2) - _areaWidth;
        }
        /// <summary>
        /// The left dot goes to the first point and the right dot to the last; an empty list leaves
        /// both where they were.
        /// </summary>
        private void initScrollAndDotPosition()
        {
            List<analyticsGraphPoint> points = getCurrentPointList();

            if (points.Count == 0)
                return;

            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalLeftArrow].LayoutParameters).TopMargin = dotTopMarginByCoordinate(points[0].CoordinateYMainValue);
                    ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalRightArrow].LayoutParameters).TopMargin = dotTopMarginByCoordinate(points[points.Count - 1].CoordinateYMainValue);
                    break;

                case eToggleGraphs.spent7:
                    ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalLeftArrow].LayoutParameters).TopMargin = dotTopMarginByCoordinate(points[0].CoordinateYMainValue);
                    ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalRightArrow].LayoutParameters).TopMargin = dotTopMarginByCoordinate(points[points.Count - 1].CoordinateYMainValue);
                    break;

                case eToggleGraphs.saved30:
                    ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalLeftArrow].LayoutParameters).TopMargin = dotTopMarginByCoordinate(points[0].CoordinateYSecondaryValue);
                    ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalRightArrow].LayoutParameters).TopMargin = dotTopMarginByCoordinate(points[points.Count - 1].CoordinateYSecondaryValue);
                    break;

                case eToggleGraphs.saved7:
                    ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalLeftArrow].LayoutParameters).TopMargin = dotTopMarginByCoordinate(points[0].CoordinateYSecondaryValue);
                    ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalRightArrow].LayoutParameters).TopMargin = dotTopMarginByCoordinate(points[points.Count - 1].CoordinateYSecondaryValue);
                    break;
            }

            // Changing TopMargin on existing layout parameters shows only after a new layout pass
            // is requested.
            _controlManager[Resource.Id.vwHorizontalLeftArrow].RequestLayout();
            _controlManager[Resource.Id.vwHorizontalRightArrow].RequestLayout();
        }
        private void loadScalesTextLabels()
        {
            // The default enum value (the state before any Toggle) is spent30, so both 30-day
            // graphs use month labels and both 7-day graphs use day/month labels.
            if (_currentGraph == eToggleGraphs.saved30 || _currentGraph == default(eToggleGraphs))
            {
                // Labels run from right to left: Scale9, the rightmost at 29.1, gets index 0
                // (now), and each label further left is one step earlier, down to Scale5 at index
                // 8.
                _controlManager.TextView(Resource.Id.lblHorizontalScale9).Text = getDate(true, 0);
                _controlManager.TextView(Resource.Id.lblHorizontalScale8_5).Text = getDate(true, 1);
                _controlManager.TextView(Resource.Id.lblHorizontalScale8).Text = getDate(true, 2);
                _controlManager.TextView(Resource.Id.lblHorizontalScale7_5).Text = getDate(true, 3);
                _controlManager.TextView(Resource.Id.lblHorizontalScale7).Text = getDate(true, 4);
                _controlManager.TextView(Resource.Id.lblHorizontalScale6_5).Text = getDate(true, 5);
                _controlManager.TextView(Resource.Id.lblHorizontalScale6).Text = getDate(true, 6);
                _controlManager.TextView(Resource.Id.lblHorizontalScale5_5).Text = getDate(true, 7);
                _controlManager.TextView(Resource.Id.lblHorizontalScale5).Text = getDate(true, 8);
            }
            else
            {
                _controlManager.TextView(Resource.Id.lblHorizontalScale9).Text = getDate(false, 0);
                _controlManager.TextView(Resource.Id.lblHorizontalScale8_5).Text = getDate(false, 1);
                _controlManager.TextView(Resource.Id.lblHorizontalScale8).Text = getDate(false, 2);
                _controlManager.TextView(Resource.Id.lblHorizontalScale7_5).Text = getDate(false, 3);
                _controlManager.TextView(Resource.Id.lblHorizontalScale7).Text = getDate(false, 4);
                _controlManager.TextView(Resource.Id.lblHorizontalScale6_5).Text = getDate(false, 5);
                _controlManager.TextView(Resource.Id.lblHorizontalScale6).Text = getDate(false, 6);
                _controlManager.TextView(Resource.Id.lblHorizontalScale5_5).Text = getDate(false, 7);
                _controlManager.TextView(Resource.Id.lblHorizontalScale5).Text = getDate(false, 8);
            }
        }
        /// <summary>
        /// 30-day labels step back one calendar month per index and show the abbreviated month name
        /// in the current culture; the others step back 7 days per index and show day/month, so
        /// index 3 is 21 days before now. DateTime.Now is read on each call.
        /// </summary>
        private string getDate(bool isThirty, int scaleIndex)
        {
            DateTime tempDate = DateTime.Now;

            if (isThirty)
            {
                tempDate = tempDate.AddMonths(-1 * scaleIndex);

                return tempDate.ToString("MMM");
            }
            else
            {
                tempDate = tempDate.AddDays(-7 * scaleIndex);

                return string.Concat(new string[] { tempDate.ToString("dd"), "/", tempDate.ToString("MM") });
            }
        }
        /// <summary>
        /// Snaps a pixel x to a point position, taking points to lie at the left margin plus whole
        /// multiples of the current step. Math.Round rounds halves to even: with step 100 and
        /// margin 550, input 790 gives 2.4, then 2 and 750, and input 800 gives 2.5, then 2 and
        /// 750.
        /// </summary>
        private int getNearestWholeMultiple(int input)
        {
            int step = 0;

            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    step = _thirtyDaysXStep;
                    break;
                case eToggleGraphs.spent7:
                    step = _sevenDaysXStep;
                    break;
                case eToggleGraphs.saved30:
                    step = _thirtyDaysXStep;
                    break;
                case eToggleGraphs.saved7:
                    step = _sevenDaysXStep;
                    break;
            }

            double result = Math.Round(((double)input - _leftMarginArea) / step);

            // A positive input that rounds to zero steps is moved to the first step: input 560
            // gives 0.1, then 0, then 1 and 650.
            if (result == 0 && input > 0)
            {
                result++;
            }

            result = result * step + _leftMarginArea;
            return (int)result;
        }
        /// <summary>
        /// Spent and saved graphs share one list per period and differ only in which Y they read;
        /// the data set reference itself is returned.
        /// </summary>
        private List<analyticsGraphPoint> getCurrentPointList()
        {
            List<analyticsGraphPoint> points = new List<analyticsGraphPoint>();

            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    points = ThirtyDaysDataSet;
                    break;
                case eToggleGraphs.spent7:
                    points = SevenDaysDataSet;
                    break;
                case eToggleGraphs.saved30:
                    points = ThirtyDaysDataSet;
                    break;
                case eToggleGraphs.saved7:
                    points = SevenDaysDataSet;
                    break;
                default:
                    return points;
            }

            return points;
        }
        /// <summary>
        /// The bitmap and the graph area both start at grid row 2, so adding the area's top margin
        /// and subtracting half the dot height centres the dot on the point: y 40, dot height 20
        /// and top margin 200 give 40 - 10 + 200 = 230.
        /// </summary>
        private int dotTopMarginByCoordinate(int coordinateY)
        {
            return coordinateY - _dotMidSize + _topScrollMargin;
        }

        /// <summary>
        /// Runs for every scroll position change, including the FullScroll from OnCreateView. The
        /// points must be sorted by ascending CoordinateX, as List.BinarySearch requires.
        /// </summary>
        private void Scrollview_OnScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            List<analyticsGraphPoint> points = getCurrentPointList();
            if (points.Count == 0)
                return;

            List<int> list = points.Select(x => x.CoordinateX).ToList();

            //Right SideScroll
            int rightEdgeX = e.ScrollX + _leftMarginArea + _areaWidth;
            // The right edge of the fixed graph area in scrolled-content pixels, snapped to the
            // nearest point step.
            int roundedX1 = getNearestWholeMultiple(rightEdgeX);

            analyticsGraphPoint pointR = points.FirstOrDefault(p => p.CoordinateX == roundedX1);
            if (pointR==null)
            {
                // Without an exact match BinarySearch returns -(i+1), where i is the insertion
                // index, so Math.Abs(...) - 1 gives i, the first point to the right. With X =
                // [550, 650, 750], target 700 gives -3, then index 2 and the point at 750; target
                // 900 gives index 3, out of range, so an empty point is used.
                int index = Math.Abs(list.BinarySearch(roundedX1)) -1;
                if (index >= 0 && index < points.Count)
                    pointR = points[index];
                else
                    pointR = new analyticsGraphPoint();
            }

            // Stays 0 for an unhandled graph; otherwise it uses the same main or secondary Y
            // choice as initScrollAndDotPosition.
            int rightDotTopMargin = 0;
            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    rightDotTopMargin = dotTopMarginByCoordinate(pointR.CoordinateYMainValue);
                    break;
                case eToggleGraphs.spent7:
                    rightDotTopMargin = dotTopMarginByCoordinate(pointR.CoordinateYMainValue);
                    break;
                case eToggleGraphs.saved30:
                    rightDotTopMargin = dotTopMarginByCoordinate(pointR.CoordinateYSecondaryValue);
                    break;
                case eToggleGraphs.saved7:
                    rightDotTopMargin = dotTopMarginByCoordinate(pointR.CoordinateYSecondaryValue);
                    break;
            }

            ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalRightArrow].LayoutParameters).TopMargin = rightDotTopMargin;
            _controlManager[Resource.Id.vwHorizontalRightArrow].RequestLayout();

            //Left SideScroll
            int leftEdgeX = e.ScrollX + _leftMarginArea;
            // The left edge is the scroll offset plus the left margin, snapped and looked up in
            // the same way as the right edge.
            int roundedX0 = getNearestWholeMultiple(leftEdgeX);

            analyticsGraphPoint pointL = points.FirstOrDefault(p => p.CoordinateX == roundedX0);
            if (pointL == null)
            {
                int index = Math.Abs(list.BinarySearch(roundedX0))-1;
                if (index >= 0 && index < points.Count)
                    pointL = points[index];
                else
                    pointL = new analyticsGraphPoint();
            }

            int leftDotTopMargin = 0;
            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    leftDotTopMargin = dotTopMarginByCoordinate(pointL.CoordinateYMainValue);
                    break;
                case eToggleGraphs.spent7:
                    leftDotTopMargin = dotTopMarginByCoordinate(pointL.CoordinateYMainValue);
                    break;
                case eToggleGraphs.saved30:
                    leftDotTopMargin = dotTopMarginByCoordinate(pointL.CoordinateYSecondaryValue);
                    break;
                case eToggleGraphs.saved7:
                    leftDotTopMargin = dotTopMarginByCoordinate(pointL.CoordinateYSecondaryValue);
                    break;
            }

            ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.vwHorizontalLeftArrow].LayoutParameters).TopMargin = leftDotTopMargin;
            _controlManager[Resource.Id.vwHorizontalLeftArrow].RequestLayout();


            // Only the right-edge point is reported, and it is an empty analyticsGraphPoint when
            // that edge lies past the last point.
            OnValueChanged?.Invoke(this, new GraphEventsArgs(pointR.MainValue, pointR.SecondaryValue, pointR, _currentGraph));
        }
    }
    
    /// <summary>
    /// Event data for OnValueChanged: the values and the point found at the graph window's right
    /// edge, plus the graph that was showing.
    /// </summary>
    public class GraphEventsArgs : EventArgs
    {
        public int MainValue { get; set; }
        public int SecondaryValue { get; set; }
        public analyticsGraphPoint Point { get; set; }
        public eToggleGraphs CurrentGraph { get; set; }
        public GraphEventsArgs(int mainValue, int secondaryValue, analyticsGraphPoint point, eToggleGraphs currentGraph)
        {
            this.MainValue = mainValue;
            this.SecondaryValue = secondaryValue;
            this.Point = point;
            this.CurrentGraph = currentGraph;
        }
    }
}
