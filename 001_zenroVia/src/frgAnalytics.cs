/*
 * Builds an analytics screen as an Android support fragment. On view creation it lays out controls
 * on a grid through a ControlsManager, fills footer labels and three score gauges from the seven-
 * or thirty-day summaries in clsSystem, and places counter and line-graph child fragments. The
 * active span comes from the static viewMainFrame.TimeSpan: a span change raised by the main frame
 * re-toggles the graph and reloads labels and gauges, while the spent and saved buttons switch
 * which series the graph shows and which counter is emphasized. When the graph raises its
 * value-changed event, the point's values are pushed into the counters, gauges and footer labels.
 * OnCreateView must run addControls before any other step, because every later step looks its
 * controls up by resource id in the manager.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using zenroVia.Data;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.Linq;
using x_Android;
using x_AndroidViews;
using jalleLio;

namespace zenroVia
{
    /// <summary>
    /// Keeps references to the counters, gauges and graph it creates so that event handlers can
    /// update them later; these references stay null until OnCreateView has run loadGauges and
    /// loadGraph.
    /// </summary>
    public class frgAnalytics : Fragment
    {
        #region Variables and Properties
        /// <summary>
        /// Static and created on first use, so the flag is shared by every instance of the fragment
        /// and keeps its value across view recreation; a new wrapper starts as false.
        /// </summary>
        private static BoolWrapper _isAvailable;
        private ControlsManager _controlManager;
        private View _view;

        private CounterControl _spentCounter;
        private CounterControl _savedCounter;
        private CounterControl _topGaugeCounter;
        private ctrlScoreGauge _topGauge;

        private ctrlScoreGauge _leftGauge;
        private CounterControl _leftGaugeCounter;
        private ctrlScoreGauge _rightGauge;
        private CounterControl _rightGaugeCounter;

        private ctrlLineGraph _graph;
        /// <summary>
        /// Series the graph switches to in SetControlFocus. The button handlers set it from the
        /// current span, and the constructor starts it at spent30.
        /// </summary>
        private eToggleGraphs _graphToggle;
        /// <summary>
        /// Remembers which series is emphasized so a span change keeps it: true leads to spent7 or
        /// spent30, false to saved7 or saved30.
        /// </summary>
        private bool _isFocusedOnSpent = true;

        public static bool IsAvailable
        {
            get
            {
                // Creating the wrapper here means reading the flag before any assignment returns
                // false instead of dereferencing null.
                if (_isAvailable == null)
                {
                    _isAvailable = new BoolWrapper();
                }

                return _isAvailable.Val;
            }
            set
            {
                // The setter creates the wrapper the same way, so either accessor may be the first
                // one called.
                if (_isAvailable == null)
                {
                    _isAvailable = new BoolWrapper();
                }
                _isAvailable.Val = value;
            }
        }
        /// <summary>
        /// Read whenever counters, gauges and the graph are built. When true, gauges animate over
        /// 1500 and counters are told to animate; when false, gauges are set with a duration of 1
        /// and counters are created without animation.
        /// </summary>
        public static bool IsAnimateOn = true;
        #endregion

        #region Interface & Events
        public frgAnalytics()
        {
            _graphToggle = eToggleGraphs.spent30;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // The main frame outlives this view, so the span handler subscribed in
            // registerControlsToEvents is removed with it.
            if (viewMainFrame.viewMainFrameRef != null)
            {
                viewMainFrame.viewMainFrameRef.OnTimeSpanChange -= ViewMainFrame_OnTimeSpanChange;
            }
            // Forces a full garbage collection each time the view is torn down, after the span
            // handler has been detached.
            GC.Collect();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            _view = inflater.Inflate(Resource.Layout.frgAccountFuctionsAnalytics, container, false);

            // Order matters: every later call looks controls up in the manager that addControls
            // fills, and registerControlsToEvents needs the _graph that loadGraph creates.
            addControls();
            setFonts();
            loadData();
            loadGauges();
            loadGraph();

            registerControlsToEvents();
            // The hint list is built from clsSystem.AnalyticsHints at this point, so hints that
            // arrive later are not shown until the view is recreated.
            initHintList(BuildList());

            // When IsAvailable is true, the controls tagged "soon" and "soon2" in addControls are
            // hidden. When it is false, nothing is changed here and they keep the visibility from
            // the layout.
            if (IsAvailable)
            {
                _controlManager.ShowHideControls(false, "soon");
                _controlManager.ShowHideControls(false, "soon2");
            }

            return _view;
        }

        private void Clicked_btnSpent(object sender, EventArgs e)
        {
            _isFocusedOnSpent = true;
            // Only the seven and thirty spans are matched; any other span leaves _graphToggle at
            // its previous value.
            switch (viewMainFrame.TimeSpan)
            {
                case viewMainFrame.eTimeSpan.seven:
                    _graphToggle = eToggleGraphs.spent7;
                    break;
                case viewMainFrame.eTimeSpan.thirty:
                    _graphToggle = eToggleGraphs.spent30;
                    break;
            }

            // The arguments are ordered saved first, then spent. This call gives the saved side
            // black at size 18 and the spent side green at size 28.
            SetControlFocus(sColor.talnotec_black, sColor.talnotec_green, 18f, 28f);
        }

        private void Clicked_btnSaved(object sender, EventArgs e)
        {
            _isFocusedOnSpent = false;
            switch (viewMainFrame.TimeSpan)
            {
                case viewMainFrame.eTimeSpan.seven:
                    _graphToggle = eToggleGraphs.saved7;
                    break;
                case viewMainFrame.eTimeSpan.thirty:
                    _graphToggle = eToggleGraphs.saved30;
                    break;
            }

            // Mirror of the spent case: the saved side becomes green at size 28 and the spent side
            // black at size 18, then the graph toggles to the saved series.
            SetControlFocus(sColor.talnotec_green, sColor.talnotec_black, 28f, 18f);
        }

        /// <summary>
        /// Raised by the graph for a point. The event's main and secondary values go to the spent
        /// and saved counters, and the point's three scores go to the gauges, each set with
        /// duration 0 so they jump to the level at once.
        /// </summary>
        private void Graph_OnValueChanged(object sender, GraphEventsArgs e)
        {
            _spentCounter.changeValue(e.MainValue);
            _savedCounter.changeValue(e.SecondaryValue);

            _leftGauge.SetLevel(e.Point.DisciplineValue, 0);
            _leftGaugeCounter.changeValue(e.Point.DisciplineValue);

            _topGauge.SetLevel(e.Point.DrivingValue, 0);
            _topGaugeCounter.changeValue(e.Point.DrivingValue);

            _rightGauge.SetLevel(e.Point.ProductivityValue, 0);
            _rightGaugeCounter.changeValue(e.Point.ProductivityValue);

            // The footer labels are overwritten with the point's values and fixed suffixes (" H",
            // " %", none, " L", " L"). These replace the resource-string suffixes that loadData
            // wrote until the next loadData call.
            _controlManager.TextView(Resource.Id.analytics_lblWeek1).SetText(sTypeface.getConcatStringsWithSize(e.Point.DrivingValue.ToString(), 13, " H", 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
            _controlManager.TextView(Resource.Id.analytics_lblSpentCost).SetText(sTypeface.getConcatStringsWithSize(e.Point.ProductivityValue.ToString(), 13, " %", 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
            _controlManager.TextView(Resource.Id.analytics_lblSavedCost).SetText(sTypeface.getConcatStringsWithSize(e.Point.DisciplineValue.ToString(), 13, "", 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
            _controlManager.TextView(Resource.Id._analytics_lblProductivity3).SetText(sTypeface.getConcatStringsWithSize(e.Point.MainValue.ToString(), 13, " L", 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
            _controlManager.TextView(Resource.Id.analytics_lblWeek5).SetText(sTypeface.getConcatStringsWithSize(e.Point.SecondaryValue.ToString(), 13, " L", 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
        }

        /// <summary>
        /// Toggles the graph to the series for the new span that matches the current focus, then
        /// calls the matching button handler. That handler re-derives _graphToggle from the static
        /// viewMainFrame.TimeSpan, not from e.TimeSpan, and toggles the graph again through
        /// SetControlFocus.
        /// </summary>
        private void ViewMainFrame_OnTimeSpanChange(object sender, viewMainFrameTimeSpanChange e)
        {
            switch (e.TimeSpan)
            {
                case viewMainFrame.eTimeSpan.seven:
                    if (_isFocusedOnSpent)
                    {
                        _graph.Toggle(eToggleGraphs.spent7);
                        Clicked_btnSpent(this, new EventArgs());
                    }
                    else
                    {
                        _graph.Toggle(eToggleGraphs.saved7);
                        Clicked_btnSaved(this, new EventArgs());
                    }
                    break;
                case viewMainFrame.eTimeSpan.thirty:
                    if (_isFocusedOnSpent)
                    {
                        _graph.Toggle(eToggleGraphs.spent30);
                        Clicked_btnSpent(this, new EventArgs());
                    }
                    else
                    {
                        _graph.Toggle(eToggleGraphs.saved30);
                        Clicked_btnSaved(this, new EventArgs());
                    }
                    break;
            }

            // Reloads the footer and gauges from the new span's summary. loadGauges also builds
            // and commits new gauge counter fragments, so the counter fields point to fresh
            // instances afterwards.
            loadData();
            loadGauges();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Registers every control with a manager tied to clsSystem.LayoutGrid. The numeric
        /// arguments are in units of that grid, as heightBySpan shows for the scroll view, and the
        /// layout option tells the manager how to apply them. Controls added without numbers are
        /// only registered so they can be looked up by id.
        /// </summary>
        private void addControls()
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            _controlManager.Add(_view.FindViewById(Resource.Id.analytics_scrollView));
            // The scroll view is fixed at 8.5 grid spans high, so content below that height
            // scrolls within it.
            _controlManager[Resource.Id.analytics_scrollView].LayoutParameters.Height = _controlManager.heightBySpan(8.5);

            _controlManager.Add(2.25, 1.45, 2, 0.4, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_lblDiscipline));
            _controlManager.Add(0.8, 1.7, 4.5, 0.95, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_lblDisciplineValue));
            _controlManager.Add(1.5, 1.45, 4.25, 1.35, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_btnSpend));
            _controlManager.Add(7, 1.45, 5, 0.4, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById<TextView>(Resource.Id.analytics_lblProductivity));
            _controlManager.Add(9.2, 1.7, 4.5, 0.95, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_lblProductivityValue));
            _controlManager.Add(7.5, 1.45, 4.25, 1.35, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_btnSaved));
            _controlManager.Add(1d, 1.5, 12, 2.5, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_frmGrpah));

            _controlManager.Add(7, 5.2, 4, ControlsManager.eLayoutOptions.widthMatchHeight, _view.FindViewById(Resource.Id.analytics_frmDrivers));
            _controlManager.Add(7, 5.2, 1.5, ControlsManager.eLayoutOptions.widthMatchHeight, _view.FindViewById(Resource.Id.analytics_lnrDrvingCounter));
            _controlManager.Add(7, 5.7, 0.5, 0.5, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_imgDrivers));
            _controlManager.Add(7, 6.2, 3, 0.5, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblDrivers));
            // The drivers frame is a score gauge. Its SetToFull(false) is applied once here, and
            // loadGauges looks the same control up again by id.
            ctrlScoreGauge topGauge = _controlManager[Resource.Id.analytics_frmDrivers] as ctrlScoreGauge;
            topGauge.SetToFull(false);

            _controlManager.Add(4.0, 6, 4, ControlsManager.eLayoutOptions.widthMatchHeight, _view.FindViewById(Resource.Id.analytics_frmFuel));
            _controlManager.Add(4.0, 6, 1.5, ControlsManager.eLayoutOptions.widthMatchHeight, _view.FindViewById(Resource.Id.analytics_lnrDisciplineCounter));
            _controlManager.Add(4.0, 6.5, 0.5, 0.5, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_imgDiscipline));
            _controlManager.Add(4.0, 7, 4, 0.5, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblDiscipline2));

            _controlManager.Add(10, 6, 4, ControlsManager.eLayoutOptions.widthMatchHeight, _view.FindViewById(Resource.Id.analytics_frmProductivity));
            _controlManager.Add(10, 6, 1.5, ControlsManager.eLayoutOptions.widthMatchHeight, _view.FindViewById(Resource.Id.analytics_lnrProdCounter));
            _controlManager.Add(10, 6.5, 0.4, 32, 36, _view.FindViewById(Resource.Id.analytics_imgProd));
            _controlManager.Add(10, 7, 4, 0.5, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblProd));

            _controlManager.Add(1, 9.5, 12, 0.01, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_frmLine));
            _controlManager.Add(1, 9.5, 12, 2.5, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_frmFooter));

            _controlManager.Add(2.5, 8.6, 2.1, 1.8, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_frmDay1));
            _controlManager.Add(2.5, 8.15, 0.5, 0.5, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_imgDay1));
            _controlManager.Add(2.5, 8.65, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblDay1));
            _controlManager.Add(2.5, 9.2, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblWeek1));

            _controlManager.Add(4.75, 8.6, 2.1, 1.8, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_frmDay2));
            _controlManager.Add(4.75, 8.15, 0.5, 0.5, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_imgDay2));
            _controlManager.Add(4.75, 8.5, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblDay2));
            _controlManager.Add(4.75, 8.75, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblWeek));
            _controlManager.Add(4.75, 9.2, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblSpentCost));

            _controlManager.Add(7, 8.6, 2.1, 1.8, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_frmDay3));
            _controlManager.Add(7, 8.15, 0.5, 0.5, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_imgDay3));
            _controlManager.Add(7, 8.5, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblDay3));
            _controlManager.Add(7, 8.75, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblWeek2));
            _controlManager.Add(7, 9.2, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblSavedCost));

            _controlManager.Add(9.25, 8.6, 2.1, 1.8, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_frmDay4));
            _controlManager.Add(9.25, 8.1, 0.5, 0.5, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_imgDay4));
            _controlManager.Add(9.25, 8.5, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblDay4));
            _controlManager.Add(9.25, 8.75, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblWeek3));
            _controlManager.Add(9.25, 9.2, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id._analytics_lblProductivity3));

            _controlManager.Add(11.5, 8.6, 2.1, 1.8, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_frmDay5));
            _controlManager.Add(11.5, 8.15, 0.7, 33, 33, _view.FindViewById(Resource.Id.analytics_imgDay5));
            _controlManager.Add(11.5, 8.5, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblDay5));
            _controlManager.Add(11.5, 8.75, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblWeek4));
            _controlManager.Add(11.5, 9.2, 2, 1, ControlsManager.eLayoutOptions.spaceWidthHeight, _view.FindViewById(Resource.Id.analytics_lblWeek5));

            // Registered without layout so that later calls can find these views by id;
            // initHintList casts rcyHint to a RecyclerView.
            _controlManager.Add(_view.FindViewById(Resource.Id.save_counter_line));
            _controlManager.Add(_view.FindViewById(Resource.Id.rcyHint));  

            // The initial colors match the spent focus that SetControlFocus produces: the spent
            // label is green and the saved label is black, consistent with the counters created in
            // loadGraph.
            _controlManager.TextView(Resource.Id.analytics_lblDiscipline).SetTextColor(sColor.talnotec_green);
            _controlManager.TextView(Resource.Id.analytics_lblProductivity).SetTextColor(sColor.talnotec_black);
            _controlManager.TextView(Resource.Id.analytics_lblDrivers).SetTextColor(sColor.talnotec_black);

            // Hidden control - for show soon.
            _controlManager.Add(_view.FindViewById(Resource.Id.analytics_Tire), "soon");
            _controlManager.Add(1.0, 6.2, 12, 4.8, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_frmTip), "soon");
            _controlManager.Add(1.0, 6.5, 12, 2.6, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_lblTipValue), "soon");
            _controlManager.Add(1.0, 9, 12, 2, ControlsManager.eLayoutOptions.widthHeight, _view.FindViewById(Resource.Id.analytics_referThisFrnd), "soon2");
        }

        /// <summary>
        /// Gives every registered control the Light font first, then overrides chosen controls and
        /// tagged groups. Later calls overwrite earlier ones, so the blanket loop must stay first.
        /// </summary>
        private void setFonts()
        {
            foreach (KeyValuePair<int, View> pair in _controlManager.Controls)
            {
                _controlManager.SetFont(pair.Value, sTypeface.Light);
            }

            _controlManager.SetFont(sTypeface.FontRegular, new int[] { Resource.Id.analytics_lblWeek1, Resource.Id.analytics_lblSpentCost, Resource.Id.analytics_lblSavedCost, Resource.Id._analytics_lblProductivity3, Resource.Id.analytics_lblWeek5 });
            _controlManager.SetFont(sTypeface.FontBold, new int[] { Resource.Id.analytics_lblDiscipline, Resource.Id.analytics_lblProductivity });
            _controlManager.SetFont("soon", sTypeface.FontBold);
            _controlManager.SetFont("soon2", sTypeface.FontSemiBold);
            _controlManager.SetFontSizeByTag("soon", sTypeface.SizeHeight040);
            _controlManager.SetFontSizeByTag("soon2", sTypeface.SizeHeight030);
        }

        /// <summary>
        /// Any span other than thirty falls to the seven-day summary. Each value is converted to a
        /// string first, and two of them are then re-parsed as doubles so they can be formatted.
        /// </summary>
        private void loadData()
        {
            string spentCost, daysSaveCost, driving, productivity, discipline;
            switch (viewMainFrame.TimeSpan)
            {
                case viewMainFrame.eTimeSpan.thirty:
                    spentCost = Convert.ToString(clsSystem.AnalyticsThirtyDaysSummary.FirstFooterValue);
                    daysSaveCost = Convert.ToString(clsSystem.AnalyticsThirtyDaysSummary.SecondFooterValue);
                    driving = Convert.ToString(clsSystem.AnalyticsThirtyDaysSummary.ThirdFooterValue);
                    productivity = Convert.ToString(clsSystem.AnalyticsThirtyDaysSummary.FourthFooterValue);
                    discipline = Convert.ToString(clsSystem.AnalyticsThirtyDaysSummary.FifthFooterValue);
                    break;
                default:
                    spentCost = Convert.ToString(clsSystem.AnalyticsSevenDaysSummary.FirstFooterValue);
                    daysSaveCost = Convert.ToString(clsSystem.AnalyticsSevenDaysSummary.SecondFooterValue);
                    driving = Convert.ToString(clsSystem.AnalyticsSevenDaysSummary.ThirdFooterValue);
                    productivity = Convert.ToString(clsSystem.AnalyticsSevenDaysSummary.FourthFooterValue);
                    discipline = Convert.ToString(clsSystem.AnalyticsSevenDaysSummary.FifthFooterValue);
                    break;
            }
            // Formatting uses the current culture; with English settings, a spent value of 1234.56
            // becomes "1,235" and a productivity value of 7.25 becomes "7.3".
            spentCost = string.Format("{0:n0}", Convert.ToDouble(spentCost));
            productivity = string.Format("{0:n1}", Convert.ToDouble(productivity));
            // Each label gets its value at size 13 and a space plus a localized suffix at size 10,
            // joined into one spannable with the regular and light fonts.
            _controlManager.TextView(Resource.Id.analytics_lblWeek1).SetText(sTypeface.getConcatStringsWithSize(spentCost, 13, " " + clsApplication.AppContext.GetString(Resource.String.fuel), 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
            _controlManager.TextView(Resource.Id.analytics_lblSpentCost).SetText(sTypeface.getConcatStringsWithSize(daysSaveCost, 13, " " + clsApplication.AppContext.GetString(Resource.String.percentage), 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
            _controlManager.TextView(Resource.Id.analytics_lblSavedCost).SetText(sTypeface.getConcatStringsWithSize(driving, 13, "  ", 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
            _controlManager.TextView(Resource.Id._analytics_lblProductivity3).SetText(sTypeface.getConcatStringsWithSize(productivity, 13, " " + clsApplication.AppContext.GetString(Resource.String.hour), 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
            _controlManager.TextView(Resource.Id.analytics_lblWeek5).SetText(sTypeface.getConcatStringsWithSize(discipline, 13, " " + clsApplication.AppContext.GetString(Resource.String.hour), 10, "", sTypeface.FontRegular, sTypeface.Light), TextView.BufferType.Spannable);
        }

        /// <summary>
        /// Reads the three gauge levels for the current span and sets the gauges. It then creates
        /// three counter fragments showing the same levels and places them in the counter
        /// containers.
        /// </summary>
        private void loadGauges()
        {
            int drivingLevel, disciplineLevel, productivityLevel;
            if (viewMainFrame.TimeSpan == viewMainFrame.eTimeSpan.thirty)
            {
                drivingLevel = clsSystem.AnalyticsThirtyDaysSummary.TopGaugeLevel;
                disciplineLevel = clsSystem.AnalyticsThirtyDaysSummary.LeftGaugeLevel;
                productivityLevel = clsSystem.AnalyticsThirtyDaysSummary.RightGaugeLevel;
            }
            else
            {
                drivingLevel = clsSystem.AnalyticsSevenDaysSummary.TopGaugeLevel;
                disciplineLevel = clsSystem.AnalyticsSevenDaysSummary.LeftGaugeLevel;
                productivityLevel = clsSystem.AnalyticsSevenDaysSummary.RightGaugeLevel;
            }

            // The gauges are fetched from the manager on each call rather than cached once, so the
            // fields always match the controls in the current view.
            _topGauge = _controlManager[Resource.Id.analytics_frmDrivers] as ctrlScoreGauge;
            _leftGauge = _controlManager[Resource.Id.analytics_frmFuel] as ctrlScoreGauge;
            _rightGauge = _controlManager[Resource.Id.analytics_frmProductivity] as ctrlScoreGauge;

            if (IsAnimateOn)
            {
                _topGauge.SetLevel(drivingLevel, 1500);
                _leftGauge.SetLevel(disciplineLevel, 1500);
                _rightGauge.SetLevel(productivityLevel, 1500);
            }
            else
            {
                _topGauge.SetLevel(drivingLevel, 1);
                _leftGauge.SetLevel(disciplineLevel, 1);
                _rightGauge.SetLevel(productivityLevel, 1);
            }

            // The commit is scheduled by the fragment manager rather than run at once, so the new
            // counters are attached to their containers after this method returns.
            FragmentTransaction transaction = ChildFragmentManager.BeginTransaction();
            _topGaugeCounter = new CounterControl(drivingLevel, "", GravityFlags.Right, GravityFlags.Center, 25, 15, sColor.talnotec_darkGreen, false, IsAnimateOn);
            _leftGaugeCounter = new CounterControl(disciplineLevel, "", GravityFlags.Right, GravityFlags.Center, 25, 15, sColor.talnotec_darkGreen, false, IsAnimateOn);
            _rightGaugeCounter = new CounterControl(productivityLevel, "", GravityFlags.Right, GravityFlags.Center, 25, 15, sColor.talnotec_darkGreen, false, IsAnimateOn);
            transaction.Replace(_controlManager[Resource.Id.analytics_lnrDrvingCounter].Id, _topGaugeCounter);
            transaction.Replace(_controlManager[Resource.Id.analytics_lnrDisciplineCounter].Id, _leftGaugeCounter);
            transaction.Replace(_controlManager[Resource.Id.analytics_lnrProdCounter].Id, _rightGaugeCounter);
            transaction.Commit();
        }

        /// <summary>
        /// The spent and saved counters start from the last point of the selected span's data set.
        /// The guard only checks that the thirty-day set has a last point; when it is null or
        /// empty, both counters start at 0.
        /// </summary>
        private void loadGraph()
        {
            FragmentTransaction transaction = ChildFragmentManager.BeginTransaction();
            int spend = 0, save = 0;

            analyticsGraphPoint point = analyticsGraphData.ThirtyDaysDataSet?.LastOrDefault();
            if (point != null)
            {
                switch (viewMainFrame.TimeSpan)
                {
                    case viewMainFrame.eTimeSpan.seven:
                        spend = analyticsGraphData.SevenDaysDataSet.Last().MainValue;
                        save = analyticsGraphData.SevenDaysDataSet.Last().SecondaryValue;
                        break;
                    case viewMainFrame.eTimeSpan.thirty:
                        spend = analyticsGraphData.ThirtyDaysDataSet.Last().MainValue;
                        save = analyticsGraphData.ThirtyDaysDataSet.Last().SecondaryValue;
                        break;
                }
            }

            // These sizes and colors (spent 28 green, saved 18 black) match the initial spent
            // focus, so the first SetControlFocus call from a button changes nothing visible for
            // spent.
            _spentCounter = new CounterControl(spend, "$", GravityFlags.Left, GravityFlags.Left, true, 28, false, IsAnimateOn);
            _spentCounter.Color = sColor.talnotec_green;

            _savedCounter = new CounterControl(save, "$", GravityFlags.Left, GravityFlags.Left, true, 18, false, IsAnimateOn);
            _savedCounter.Color = sColor.talnotec_black;

            // The counters replace whatever fills the value label containers, using each
            // registered view's Id as the container id.
            transaction.Replace(_controlManager[Resource.Id.analytics_lblDisciplineValue].Id, _spentCounter);
            transaction.Replace(_controlManager[Resource.Id.analytics_lblProductivityValue].Id, _savedCounter);
            // A new graph fragment is created on every view creation, so handlers must be attached
            // again each time, which registerControlsToEvents does.
            _graph = new ctrlLineGraph(IsAnimateOn);
            transaction.Replace(_controlManager[Resource.Id.analytics_frmGrpah].Id, _graph);
            transaction.Commit();
        }

        private void registerControlsToEvents()
        {
            // With no main frame reference, this returns before any subscription, so the graph's
            // value event and both button clicks also stay unhooked.
            if (viewMainFrame.viewMainFrameRef == null)
            {
                return;
            }
            viewMainFrame.viewMainFrameRef.OnTimeSpanChange += ViewMainFrame_OnTimeSpanChange;

            // Needs _graph from loadGraph; a null graph here would throw.
            _graph.OnValueChanged += Graph_OnValueChanged;

            _controlManager.Button(Resource.Id.analytics_btnSpend).Click += Clicked_btnSpent;
            _controlManager.Button(Resource.Id.analytics_btnSaved).Click += Clicked_btnSaved;
        }

        /// <summary>
        /// Recolors and resizes the saved label and counter with the first pair of values and the
        /// spent pair with the second. It then toggles the graph to whatever _graphToggle the
        /// calling handler has just set.
        /// </summary>
        private void SetControlFocus(Color saveCounterColor, Color spentCounterColor, float saveTextSize, float spentTextSize)
        {
            _controlManager.TextView(Resource.Id.analytics_lblProductivity).SetTextColor(saveCounterColor);
            _savedCounter.setColor(saveCounterColor);
            _savedCounter.setTextSize(saveTextSize);

            _controlManager.TextView(Resource.Id.analytics_lblDiscipline).SetTextColor(spentCounterColor);
            _spentCounter.setColor(spentCounterColor);
            _spentCounter.setTextSize(spentTextSize);

            _graph.Toggle(this._graphToggle);
        }

        /// <summary>
        /// The hint list uses a vertical linear layout with auto-measure on and nested scrolling
        /// off, so it sizes to its content and does not scroll on its own as a nested child.
        /// </summary>
        private void initHintList(List<AbstractCellData> list)
        {
            RecyclerView hintRecyclerView = (RecyclerView)_controlManager[Resource.Id.rcyHint];
            LinearLayoutManager llm = new LinearLayoutManager(_view.Context);
            llm.AutoMeasureEnabled = true;
            hintRecyclerView.SetLayoutManager(llm);
            hintRecyclerView.NestedScrollingEnabled = false;
            CellAdapter adapter = new CellAdapter(list, clsSystem.LayoutGrid, true, null);
            hintRecyclerView.SetAdapter(adapter);
        }

        /// <summary>
        /// Builds one cell per hint, in order. Only the first hint gets the person image; every
        /// later one gets a null image. For example, three hints give one cell with the image
        /// followed by two without. A null or empty hint list returns an empty list.
        /// </summary>
        private List<AbstractCellData> BuildList()
        {
            Color backgroundColor = sColor.my_white;
            Color hintImageBackgroundColor = sColor.talnotec_green;

            List<AbstractCellData> content = new List<AbstractCellData>();

            if (clsSystem.AnalyticsHints != null && clsSystem.AnalyticsHints.Count > 0)
            {
                content.Add(new cellHint(this, clsSystem.AnalyticsHints[0].Hint, sBitmap.img_person, hintImageBackgroundColor, backgroundColor));
                if (clsSystem.AnalyticsHints.Count > 1)
                {
                    for (int i = 1; i < clsSystem.AnalyticsHints.Count; i++)
                    {
                        content.Add(new cellHint(this, clsSystem.AnalyticsHints[i].Hint, null, hintImageBackgroundColor, backgroundColor));
                    }
                }
            }
         
            return content;
        }
        #endregion
    }

    /// <summary>
    /// A reference holder for a single bool, so the static IsAvailable can be created on first use
    /// and checked for null; its value defaults to false.
    /// </summary>
    public class BoolWrapper
    {
        private bool _boolValue;
        public bool Val
        {
            get
            {
                return _boolValue;
            }
            set
            {
                _boolValue = value;
            }
        }
    }
}
