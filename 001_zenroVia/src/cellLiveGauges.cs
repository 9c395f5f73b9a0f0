/*
 * Each cellLiveGauges entry holds one unit's live reading and its fragment, and hands both to a
 * cellLiveGaugesHolder. The holder lays out four gauges (RPM, speed, fuel and battery voltage)
 * with their number labels, type texts and icons, plus the unit's status icon. The holder draws
 * everything in its constructor, so the cell's BindDataForHolder adds nothing. New readings arrive
 * through cellLiveGauges.replace, which stores them and forwards them to the last holder made by
 * GetHolder. That holder's Replace then rewrites the labels, animates the gauges and picks the
 * status icon again.
 */
using System;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using x_Android;

namespace zenroVia
{
    public class cellLiveGauges : x_AndroidViews.AbstractCellData
    {
        public Android.Support.V4.App.Fragment ParentFragment { get; set; }
        public Android.Graphics.Bitmap Icon { get; set; }
        public zenroVia.Data.liveUnits LiveUnit { get; set; }
        
        /// <summary>
        /// Set by GetHolder to the holder it has just built, and overwritten by each later
        /// GetHolder call. It stays null until the first call, and replace only ever reaches the
        /// newest holder.
        /// </summary>
        public cellLiveGaugesHolder HolderView { get; set; }
        
        public cellLiveGauges(Android.Support.V4.App.Fragment parentFragment, zenroVia.Data.liveUnits activeUnit)
        {
            ParentFragment = parentFragment;
            LiveUnit = activeUnit;
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            // The cast gives null for any other holder type, and the method returns. For this
            // holder type it also does nothing more, because the holder filled itself from
            // LiveUnit when it was built.
            cellLiveGaugesHolder h = holder as cellLiveGaugesHolder;

            if (h == null)
                return;

            
        }

        public override x_AndroidViews.AbstractCellHolder GetHolder(Android.Views.ViewGroup parent, x_Android.GridManager gridLayout, Action<int> OnClick)
        {
            // Inflated with attachToRoot false so the RecyclerView, not the inflater, adds the
            // view to parent.
            Android.Views.View v = Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellLiveGauges, parent, false);

            // The holder takes LiveUnit as it is at this moment; readings stored afterwards reach
            // it only through replace.
            var holder = new cellLiveGaugesHolder(ParentFragment, v, LiveUnit, OnClick, gridLayout);
            this.HolderView = holder;

            return holder;
        }

        /// <summary>
        /// Keeps the reading for a holder built later and passes it to the current holder, if any.
        /// </summary>
        public void replace (zenroVia.Data.liveUnits unitData)
        {
            LiveUnit = unitData;
            if (HolderView != null)
            {
                // The holder redraws its labels and gauges with the longer animation duration and
                // chooses the status icon again for the new status.
                HolderView.Replace(unitData);
            }
        }

        public override void Dispose()
        {
            Icon.Dispose();
            System.GC.Collect();
        }
    }

    public class cellLiveGaugesHolder : x_AndroidViews.AbstractCellHolder
    {
        private Android.Views.View _view;

        /// <summary>
        /// Filled in addControls by casting the views registered under the gauge ids. Each of those
        /// views must be a ctrlLiveGauge in the layout, or the cast throws InvalidCastException.
        /// </summary>
        private ctrlLiveGauge _rpmGauge;
        private ctrlLiveGauge _speedGauge;
        private ctrlLiveGauge _fuelGauge;
        private ctrlLiveGauge _voltageGauge;

        public Android.Support.V4.App.Fragment ParentFragment { get; set; }

        public Android.Widget.ImageView Icon { get; private set; }

        public zenroVia.Data.liveUnits ActiveUnit { get; set; }

        public override ControlsManager _controlManager
        {
            get;
            set;
        }

        
            
        public cellLiveGaugesHolder(Android.Support.V4.App.Fragment parentFragment, Android.Views.View itemView, zenroVia.Data.liveUnits activeUnit, Action<int> listener, GridManager gridLayout)
            :base (itemView, listener, gridLayout)
        {
            // Created first because every later step in the constructor registers or looks up
            // controls through this manager.
            _controlManager = new ControlsManager(gridLayout);

            _view = itemView;
            ActiveUnit = activeUnit;
            ParentFragment = parentFragment;

            // Order matters: addControls registers the views and fills the gauge fields. setFonts
            // (by tag), setIcon and adjustControls (by id) and loadGauges (through the gauge
            // fields) all depend on that having happened.
            addControls();
            setFonts();
            setIcon();
            adjustControls();


            // The first fill passes a duration of 1, against 1000 in Replace, so the opening
            // levels are set with a far shorter animation than later updates.
            loadGauges(1);
            assignProperties();
        }

        private void setIcon()
        {
            // Moving shows yellow; idle, off and stop share light green; disconnected shows grey.
            // A status not listed here leaves the bitmap the image view already had, which during
            // Replace is the previous reading's icon.
            switch (ActiveUnit.Status)
            {
                case x_commonFENNORIO.eUnitStatus.moving:
                    this._controlManager.ImageView(Resource.Id.genetto_unit_icon).SetImageBitmap(sBitmap.img_unit_icon_yellow);

                    break;

                case x_commonFENNORIO.eUnitStatus.idle:
                case x_commonFENNORIO.eUnitStatus.off:
                    this._controlManager.ImageView(Resource.Id.genetto_unit_icon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                    break;

                case x_commonFENNORIO.eUnitStatus.stop:
                    this._controlManager.ImageView(Resource.Id.genetto_unit_icon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                    break;

                case x_commonFENNORIO.eUnitStatus.disconnected:
                    this._controlManager.ImageView(Resource.Id.genetto_unit_icon).SetImageBitmap(sBitmap.img_unit_icon_grey);
                    break;
            }
        }

        private void addControls()
        {
            // The three containers all take a third argument of 12 at different vertical values.
            // Below them, the gauge, label, type text and icon of each column reuse the same
            // horizontal value (2.75, 5.6, 8.45 or 11.25, about 2.85 apart), so each column lines
            // up.
            _controlManager.Add(1, 1, 12, 2.5, ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_gauges_unit_name_container));
            _controlManager.Add(1, 2.5, 12, 1, ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_gauges_unit_address_container));
            _controlManager.Add(1, 1.5, 12, 2, ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_gauge_image_container));

            _controlManager.Add(7, 1.5, 1.5, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.live_unit_icon_container));
            _controlManager.Add(7, 1.5, 1.2, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.genetto_unit_icon));

            _controlManager.Add(2.75, 2.5, 2.6, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.rpmGauge));
            _controlManager.Add(5.6, 2.5, 2.6, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.speedGauge));
            _controlManager.Add(8.45, 2.5, 2.6, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.fuelGauge));
            _controlManager.Add(11.25, 2.5, 2.6, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.voltageGauge));

            // The indexer returns views registered by the Add calls above, so these casts must
            // come after the gauge ids have been added.
            _rpmGauge = (ctrlLiveGauge)_controlManager[Resource.Id.rpmGauge];
            _speedGauge = (ctrlLiveGauge)_controlManager[Resource.Id.speedGauge];
            _fuelGauge = (ctrlLiveGauge)_controlManager[Resource.Id.fuelGauge];
            _voltageGauge = (ctrlLiveGauge)_controlManager[Resource.Id.voltageGauge];
            
            // The "bold" and "light" tags group the labels and the type texts, so setFonts can
            // style each group with a single call per tag.
            _controlManager.Add(2.75, 2.5, 2.6, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.rpmLabel), "bold");
            _controlManager.Add(5.6, 2.5, 2.6, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.speedLabel), "bold");
            _controlManager.Add(8.45, 2.5, 2.6, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.fuelLabel), "bold");
            _controlManager.Add(11.25, 2.5, 2.6, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.voltageLabel), "bold");

            _controlManager.Add(2.75, 2.75, 2, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.rpmType), "light");
            _controlManager.Add(5.6, 2.75, 2, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.speedType), "light");
            _controlManager.Add(8.45, 2.75, 2, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.fuelType), "light");
            _controlManager.Add(11.25, 2.75, 2, ControlsManager.eLayoutOptions.widthDependHeight, _view.FindViewById(Resource.Id.voltageType), "light");

            _controlManager.Add(2.75, 3.15,0.4, 21, 21, _view.FindViewById(Resource.Id.rpmIcon));
            _controlManager.Add(5.6, 3.15, 0.4, 22, 22, _view.FindViewById(Resource.Id.speedIcon));
            _controlManager.Add(8.45, 3.15, 0.4, 21, 21, _view.FindViewById(Resource.Id.fuelIcon));
            _controlManager.Add(11.25, 3.15, 0.4, 21, 21, _view.FindViewById(Resource.Id.voltageIcon));
        }

        private void adjustControls()
        {
            GradientDrawable shape = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
            // The corner radius is the width widthBySpan gives for a span of 1.25, so the rounding
            // scales with the grid rather than being a fixed size.
            shape.SetCornerRadius((float)_controlManager.widthBySpan(1.25));
            this._controlManager[Resource.Id.live_gauge_image_container].Background = shape;

            this._controlManager[Resource.Id.live_unit_icon_container].Background = clsSystem.getOvalBackground(sColor.my_white, sColor.my_white);
        }

        private void setFonts()
        {
            string _fontLightPath = "font_light.ttf";
            string _fontBoldPath = "font_bold.ttf";

            // Both typefaces are read from the fragment's assets each time a holder is built. Only
            // the "light" group gets a size here; no size is set for the bold group.
            var _lightTypeFace = Android.Graphics.Typeface.CreateFromAsset(ParentFragment.Resources.Assets, _fontLightPath);
            var _boldTypeFace = Android.Graphics.Typeface.CreateFromAsset(ParentFragment.Resources.Assets, _fontBoldPath);

            this._controlManager.SetFont("bold", _boldTypeFace);
            this._controlManager.SetFont("light", _lightTypeFace);

            this._controlManager.SetFontSizeByTag("light", sTypeface.SizeHeight015);
        }

        private void loadGauges(int animDuration)
        {
            // For a numeric value, "{0:n0}" groups thousands and drops decimals, so 1234.6 becomes
            // "1,235" under an en-US culture. A string argument is not formattable and passes
            // through unchanged.
            this._controlManager.TextView(Resource.Id.rpmLabel).Text = String.Format("{0:n0}", this.ActiveUnit.RPMLabel);
            this._controlManager.TextView(Resource.Id.speedLabel).Text = String.Format("{0:n0}", this.ActiveUnit.SpeedLabel);
            this._controlManager.TextView(Resource.Id.fuelLabel).Text = String.Format("{0:n0}", this.ActiveUnit.FuelLevelLabel);
            // BatteryVoltageLabel is parsed as a float under the current culture and shown with
            // one decimal, so "12.34" becomes "12.3". Null or unparsable text throws, and the
            // gauges below are then not set.
            this._controlManager.TextView(Resource.Id.voltageLabel).Text = String.Format("{0:F1}", float.Parse(this.ActiveUnit.BatteryVoltageLabel));
            
            // Each gauge level comes from its own GaugeLevel property, separate from the label
            // text above, and animDuration is passed straight through to ctrlLiveGauge.SetLevel.
            this._rpmGauge.SetLevel(this.ActiveUnit.RPMGaugeLevel, animDuration);
            this._speedGauge.SetLevel(this.ActiveUnit.SpeedGaugeLevel, animDuration);
            this._fuelGauge.SetLevel(this.ActiveUnit.FuelLevelGaugeLevel, animDuration);
            this._voltageGauge.SetLevel(this.ActiveUnit.BatteryGaugeLevel, animDuration);
        }

        private void assignProperties()
        {

        }

        /// <summary>
        /// Stores the new reading first, because loadGauges and setIcon both read ActiveUnit, then
        /// redraws with a duration of 1000 before choosing the icon for the new status.
        /// </summary>
        public void Replace(zenroVia.Data.liveUnits unitData)
        {
            this.ActiveUnit = unitData;
            loadGauges( 1000);
            setIcon();
        }
    }
}
