/*
 * Shows one vehicle unit as a row in search results: its name with the search query highlighted,
 * its address, ignition status, RPM, fuel and battery gauges, and an alarm icon. The constructor
 * registers the row's child views with a ControlsManager by resource ID, then styles them once
 * with colors, fonts, bitmaps and hidden alert controls. SetData binds a treeUnit and keeps its
 * ID. While the holder lives it listens to webAPIManager.UpdatedSearch and redraws the live fields
 * when an update carries that ID. Tapping the row flashes the card green and raises Clicked.
 */
using Android.App;
using Android.OS;
using Android.Graphics.Drawables;
using x_Android;
using x_commonFENNORIO;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using Android.Graphics;
using Android.Runtime;
using Android.Views.Animations;

namespace zenroVia
{
    public class cellSearchUnitHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Starts with an empty delegate, so the raise in ItemView_Click needs no null check even
        /// when nothing has subscribed.
        /// </summary>
        public event EventHandler<viewSearchAdapterEventArgs> Clicked = delegate { };
        /// <summary>
        /// Empty until SetData runs. Clicks on an unbound row are ignored, and UpdatedSearch events
        /// are matched against this value.
        /// </summary>
        private string _id = string.Empty;
        /// <summary>
        /// Corner radius worked out once in cellUnitSearch_setColor, so the shapes built for the
        /// click flash have the same rounded corners as the resting card.
        /// </summary>
        private int _05_widthBySpan;
        public cellSearchUnitHolder(View itemView) : base(itemView)
        {
            // Holds the manager and root view in a local struct passed by ref, so every setup step
            // works on the same pair. The manager is not kept once the constructor ends, and later
            // code finds views through ItemView.
            holderControls controls;
            controls._controlManager = new ControlsManager(clsSystem.LayoutGrid);
            controls._view = itemView;

            // setResourceID has to run first, because the later steps look views up in the manager
            // by resource ID. setColor must run before any click, because it sets _05_widthBySpan.
            cellUnitSearch_setResourceID(ref controls);
            cellUnitSearch_setColor(ref controls);
            cellUnitSearch_setEvents(ref controls);
            cellUnitSearch_setFonts(ref controls);
            cellUnitSearch_setBitmaps(ref controls);
            // Starts with the "alerts" group hidden. SetLiveData later decides the alarm icon's
            // visibility for each bound unit.
            cellUnitSearch_showHideControls(false, ref controls);


            // The whole row's click starts the flash. The inner button's own handler,
            // clickedOnScreen, does nothing.
            ItemView.Click += ItemView_Click;
            // The subscription lasts as long as the holder and is removed in Dispose.
            webAPIManager.UpdatedSearch += webAPIManager_UpdatedSearch;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Without this, the event source keeps a reference to the holder, and the handler
            // would keep running for a disposed row.
            webAPIManager.UpdatedSearch -= webAPIManager_UpdatedSearch;

        }

        private void webAPIManager_UpdatedSearch(object sender, UpdateSearchEventArgs e)
        {
            treeNode node;


            // Matches the ID first and then uses TryGetValue, so an update for a unit not in
            // TreeDict is ignored instead of throwing. A 400 ms gauge animation is used here,
            // against 300 ms on a fresh bind.
            if (_id == e.ID && zonTreeManager.TreeDict.TryGetValue(_id, out node))
                SetLiveData(node as treeUnit, 400);

        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_id))
            {
                Color greenColor = sColor.talnotec_green;
                GradientDrawable greenShape = clsSystem.getRectangleBackground(greenColor, greenColor);
                greenShape.SetCornerRadius(_05_widthBySpan);
               
                Color whiteColor = sColor.my_white;
                GradientDrawable whiteShape = clsSystem.getRectangleBackground(whiteColor, whiteColor);
                whiteShape.SetCornerRadius(_05_widthBySpan);
                // StartTransition crossfades the white layer into the green one, and
                // ReverseTransition fades it back.
                TransitionDrawable backgroundTransition = new TransitionDrawable(new Drawable[] { whiteShape, greenShape, whiteShape });
                // The thin padding strip gets its own color transition. It is started and reversed
                // in step with the card background so both change together.
                TransitionDrawable paddingTransition = AnimationManager.TransitionToColor(sColor.my_white, greenColor);


                // Replaces the backgrounds set in cellUnitSearch_setColor. The paddingHalf view
                // was set to plain white there, which matches this transition's starting color.
                ItemView.FindViewById(Resource.Id.cellViewSearch_paddingHalf).Background = paddingTransition;
                ItemView.FindViewById(Resource.Id.cellViewSearch_layoutBackground).Background = backgroundTransition;
                paddingTransition.StartTransition(1000);
                backgroundTransition.StartTransition(1000);



                // A Handler made with no arguments posts to the looper of the current thread, here
                // the UI thread handling the click. Timeline: fade to green from 0 to 1 s, back to
                // white from 1 to 2 s, and the same again starting at 3, 6 and 9 s. That gives
                // four green pulses, each followed by a 1 s white gap, ending white at 11 s.
                Handler handle = new Handler();

                handle.PostDelayed(() =>
                {
                    backgroundTransition.ReverseTransition(1000);
                    paddingTransition.ReverseTransition(1000);
                }, 1000);

                handle.PostDelayed(() =>
                {
                    paddingTransition.StartTransition(1000);
                    backgroundTransition.StartTransition(1000);
                }, 3000);
                handle.PostDelayed(() =>
                {
                    backgroundTransition.ReverseTransition(1000);
                    paddingTransition.ReverseTransition(1000);
                }, 4000);

                handle.PostDelayed(() =>
                {
                    paddingTransition.StartTransition(1000);
                    backgroundTransition.StartTransition(1000);
                }, 6000);
                handle.PostDelayed(() =>
                {
                    backgroundTransition.ReverseTransition(1000);
                    paddingTransition.ReverseTransition(1000);
                }, 7000);
                handle.PostDelayed(() =>
                {
                    paddingTransition.StartTransition(1000);
                    backgroundTransition.StartTransition(1000);
                }, 9000);
                handle.PostDelayed(() =>
                {
                    backgroundTransition.ReverseTransition(1000);
                    paddingTransition.ReverseTransition(1000);
                }, 10000);


                // Raised right away, not after the animation. The sender is null, so listeners get
                // the ID, the cell type and this holder from the event args.
                Clicked(null, new viewSearchAdapterEventArgs(_id, eCellSearchType.generator, this));
            }
        }

        /// <summary>
        /// Besides returning the status text, it sets the unit icon and the status icon as a side
        /// effect. Example: disconnected shows the grey unit icon plus the disconnected icon. Any
        /// unlisted status sets only the unit icon and returns empty text.
        /// </summary>
        private string getStatusString(eUnitStatus status)
        {
            switch (status)
            {
                case eUnitStatus.on:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_unitStatusIcon).SetImageBitmap(sBitmap.img_search_on_icon);
                    return clsApplication.AppContext.GetString(Resource.String.ignitionOn_driving);

                case eUnitStatus.off:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_unitStatusIcon).SetImageBitmap(sBitmap.img_search_off_icon);
                    return clsApplication.AppContext.GetString(Resource.String.ignitionOff_parking);

                case eUnitStatus.disconnected:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_icon_grey);
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_unitStatusIcon).SetImageBitmap(sBitmap.img_search_disconnected_icon);
                    return clsApplication.AppContext.GetString(Resource.String.disconnected);


                default:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                    return "";
            }

        }

        /// <summary>
        /// BufferType.Spannable keeps the highlight spans that getHighlightedSubString puts around
        /// the current query. _id is stored so that later UpdatedSearch events for this unit reach
        /// this row.
        /// </summary>
        public void SetData(treeUnit node)
        {
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_Header).SetText(sTypeface.getHighlightedSubString(node.Name, viewSearch.CurrentQuery), TextView.BufferType.Spannable);
            _id = node.GetID();

            SetLiveData(node, 300);
        }

        /// <summary>
        /// duration goes straight to each gauge's SetLevel: 300 on bind, 400 on live update.
        /// </summary>
        private void SetLiveData(treeUnit unit, int duration)
        {
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_SubHeader).Text = unit.Live.Address;
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_txtUnitStatus).Text = getStatusString(unit.Live.Status);

            // A disconnected unit shows "-" everywhere, e.g. "- RPM", "- L", "- V". Otherwise only
            // an empty RPM falls back to "-". Fuel and battery are shown as received, so an empty
            // fuel value displays as " L".
            string noValueText = "-";
            string rpm, fuelLevel, batteryLevel;
            if (unit.Live.Status == eUnitStatus.disconnected)
            {
                rpm = noValueText;
                fuelLevel = noValueText;
                batteryLevel = noValueText;
            }
            else
            {
                rpm = string.IsNullOrEmpty(unit.Live.RPM) ? noValueText : unit.Live.RPM;
                fuelLevel = unit.Live.FuelLevel;
                batteryLevel = unit.Live.BatteryLevel;
            }

            // Each reading is passed as text with its own constant: 5000 for RPM, 100 for fuel, 18
            // for battery. The result is animated into the matching gauge.
            var rpmGaugeLevel = clsSystem.GetGaugeLevel(rpm, 5000d);
            var fuelGaugeLevel = clsSystem.GetGaugeLevel(fuelLevel, 100d);
            var batteryGaugeLevel = clsSystem.GetGaugeLevel(batteryLevel, 18d);
            ItemView.FindViewById<ctrlLiveGauge>(Resource.Id.cellUnitSearch_speedGauge).SetLevel(rpmGaugeLevel, duration);
            ItemView.FindViewById<ctrlLiveGauge>(Resource.Id.cellUnitSearch_fuelGauge).SetLevel(fuelGaugeLevel, duration);
            ItemView.FindViewById<ctrlLiveGauge>(Resource.Id.cellUnitSearch_batteryGauge).SetLevel(batteryGaugeLevel, duration);
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_txtUnitSpeed).Text = rpm + " RPM";
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_txtUnitFuelLevel).Text = fuelLevel + " L";
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_txtUnitBatteryLevel).Text = batteryLevel + " V";

            // Decided again on every bind and update, so a recycled row never keeps an earlier
            // unit's alarm icon. The "ALARM" label is not touched here.
            var visibility = (unit.Live.HasAlarm) ? ViewStates.Visible : ViewStates.Gone;
            ItemView.FindViewById(Resource.Id.cellUnitSearch_alertsIcon).Visibility = visibility;
        }

        /// <summary>
        /// Attached to the layout button in cellUnitSearch_setEvents. It has an empty body, so
        /// pressing that button does nothing by itself.
        /// </summary>
        private void clickedOnScreen(object sender, EventArgs e) { }

        private struct holderControls
        {
            public ControlsManager _controlManager;
            public View _view;

        }
        /// <summary>
        /// Registers each child view with the manager under its sLayout value, plus an optional
        /// group tag. Later steps style views by these tags: "bold", "regular", "light" and
        /// "alerts" in SetFont and ShowHideControls. The title labels and txtAlerts are registered
        /// with a tag only.
        /// </summary>
        private static void cellUnitSearch_setResourceID(ref holderControls controls)
        {
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_Layout), sLayout.cellUnitSearch_Layout);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellViewSearch_layoutBackground), sLayout.cellUnitSearch_background);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellViewSearch_layoutPadding), sLayout.cellUnitSearch_colorPadding);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellViewSearch_paddingHalf), sLayout.cellUnitSearch_paddingHalf);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_LayoutButton), sLayout.cellUnitSearch_LayoutButton);

            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_Icon), sLayout.cellUnitSearch_Icon);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_Header), sLayout.cellUnitSearch_Header, "bold");
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_SubHeader), sLayout.cellUnitSearch_SubHeader, "regular");

            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_txtSpeedTitle), "light");
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_speedIcon), sLayout.cellUnitSearch_speedIcon);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_txtUnitSpeed), sLayout.cellUnitSearch_txtUnitSpeed, "regular");

            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_txtFuelLevel), "light");
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_fuelIcon), sLayout.cellUnitSearch_fuelIcon);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_txtUnitFuelLevel), sLayout.cellUnitSearch_txtUnitFuelLevel, "regular");

            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_txtBatteryLevel), "light");
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_batteryIcon), sLayout.cellUnitSearch_batteryIcon);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_txtUnitBatteryLevel), sLayout.cellUnitSearch_txtUnitBatteryLevel, "regular");

            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_unitStatusIcon), sLayout.cellUnitSearch_unitStatusIcon);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_txtUnitStatus), sLayout.cellUnitSearch_txtUnitStatus, "regular");

            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_txtAlerts), "alerts");
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_alertsIcon), sLayout.cellUnitSearch_alertsIcon, "alerts");

            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_horizontalTreeLine), sLayout.cellUnitSearch_horizontalTreeLine, "tree");
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_verticalTreeLine), sLayout.cellUnitSearch_verticalTreeLine, "tree");

            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_speedGauge), sLayout.cellUnitSearch_speedGauge);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_fuelGauge), sLayout.cellUnitSearch_fuelGauge);
            controls._controlManager.Add(controls._view.FindViewById(Resource.Id.cellUnitSearch_batteryGauge), sLayout.cellUnitSearch_batteryGauge);

        }
        /// <summary>
        /// This is an instance method because it stores _05_widthBySpan. widthBySpan(0.5) gives the
        /// same radius for the white card shape and the grey padding shape.
        /// </summary>
        private void cellUnitSearch_setColor(ref holderControls controls)
        {
            controls._controlManager[Resource.Id.cellUnitSearch_Layout].SetBackgroundColor(sColor.talnotec_backgroundGrey);

            GradientDrawable backgroundShape = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
            backgroundShape.SetCornerRadius(controls._controlManager.widthBySpan(0.5));

            _05_widthBySpan = controls._controlManager.widthBySpan(0.5);

            GradientDrawable paddingShape = clsSystem.getRectangleBackground(sColor.talnotec_unitGrey, sColor.talnotec_unitGrey);
            paddingShape.SetCornerRadius(controls._controlManager.widthBySpan(0.5));

            controls._controlManager[Resource.Id.cellViewSearch_layoutBackground].Background = backgroundShape;
            controls._controlManager[Resource.Id.cellViewSearch_layoutPadding].Background = paddingShape;
            // Plain white here is the color the click's padding transition fades from and back to.
            controls._controlManager[Resource.Id.cellViewSearch_paddingHalf].SetBackgroundColor(sColor.my_white);

        }
        private void cellUnitSearch_setEvents(ref holderControls controls)
        {
            controls._controlManager.Button(Resource.Id.cellUnitSearch_LayoutButton).Click += clickedOnScreen;
        }
        /// <summary>
        /// Applies typefaces by group tag, so every view tagged "regular" or "alerts" gets
        /// FontRegular. Sizes use ComplexUnitType.Px, so the sTypeface sizes are read as raw
        /// pixels.
        /// </summary>
        private static void cellUnitSearch_setFonts(ref holderControls controls)
        {
            controls._controlManager.SetFont("bold", sTypeface.FontBold);
            controls._controlManager.SetFont("regular", sTypeface.FontRegular);
            controls._controlManager.SetFont("alerts", sTypeface.FontRegular);
            controls._controlManager.SetFont("light", sTypeface.Light);

            controls._controlManager.TextView(Resource.Id.cellUnitSearch_Header).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight034);
            controls._controlManager.TextView(Resource.Id.cellUnitSearch_SubHeader).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight025);
            controls._controlManager.TextView(Resource.Id.cellUnitSearch_txtUnitSpeed).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);
            controls._controlManager.TextView(Resource.Id.cellUnitSearch_txtUnitFuelLevel).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);
            controls._controlManager.TextView(Resource.Id.cellUnitSearch_txtUnitBatteryLevel).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);
            controls._controlManager.TextView(Resource.Id.cellUnitSearch_txtUnitStatus).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight025);
            controls._controlManager.TextView(Resource.Id.cellUnitSearch_txtAlerts).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight025);
            controls._controlManager.TextView(Resource.Id.cellUnitSearch_txtSpeedTitle).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight012);
            controls._controlManager.TextView(Resource.Id.cellUnitSearch_txtFuelLevel).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight012);
            controls._controlManager.TextView(Resource.Id.cellUnitSearch_txtBatteryLevel).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight012);

        }
        /// <summary>
        /// Only the fixed icons are set here. The unit and status icons change for each bind in
        /// getStatusString.
        /// </summary>
        private static void cellUnitSearch_setBitmaps(ref holderControls controls)
        {
            controls._controlManager.ImageView(Resource.Id.cellUnitSearch_speedIcon).SetImageBitmap(sBitmap.img_live_rpm_icon);
            controls._controlManager.ImageView(Resource.Id.cellUnitSearch_fuelIcon).SetImageBitmap(sBitmap.img_search_fuel_icon);
            controls._controlManager.ImageView(Resource.Id.cellUnitSearch_batteryIcon).SetImageBitmap(sBitmap.img_search_battery_icon);
            controls._controlManager.ImageView(Resource.Id.cellUnitSearch_alertsIcon).SetImageBitmap(sBitmap.img_alert_cell_unit);
        }
        /// <summary>
        /// true shows the "alerts" group and writes "ALARM" into its label. false only hides the
        /// group. The constructor passes false.
        /// </summary>
        private static void cellUnitSearch_showHideControls(bool hasAlert, ref holderControls controls)
        {
            if (hasAlert)
            {
                controls._controlManager.ShowHideControls(true, "alerts");
                controls._controlManager.TextView(Resource.Id.cellUnitSearch_txtAlerts).Text = "ALARM";
            }
            else
                controls._controlManager.ShowHideControls(false, "alerts");

        }

    }
}
