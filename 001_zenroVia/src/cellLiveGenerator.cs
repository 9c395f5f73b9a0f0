/*
 * One generator panel row that shows live engine and electrical readings of the shared live asset
 * as text beside icons. The cell makes a new cellLiveGeneratorHolder on each GetHolder call and,
 * on bind, asks it to copy the current values through SetData. Nothing is cached, so each bind
 * shows what clsSystem.TransferLive.Live holds at that moment. The holder registers its views with
 * a ControlsManager built on clsSystem.LayoutGrid and tags the text views "result" for shared
 * styling. It sets the icons whose picture is fixed once in its constructor; only the contact and
 * mode icons are chosen per bind, because they depend on state.
 */
using System;
using Android.Graphics.Drawables;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using x_Android;
using x_AndroidViews;
using x_commonFENNORIO;

namespace zenroVia
{
    /// <summary>
    /// Row model for the generator panel. It keeps no data of its own: every read goes through the
    /// shared clsSystem.TransferLive.Live, so all generator rows show the same asset.
    /// </summary>
    public class cellLiveGenerator : x_AndroidViews.AbstractCellData
    {
        /// <summary>
        /// Returns whatever Live holds at the moment of the call; SetData reads the same shared
        /// object directly rather than through this property.
        /// </summary>
        public liveAsset Asset
        {
            get
            {
                return clsSystem.TransferLive.Live;
            }
        }

        public cellLiveGenerator()
        {
        }

        /// <summary>
        /// The holder takes its grid from clsSystem.LayoutGrid and gets no click callback, whatever
        /// is passed in here.
        /// </summary>
        public override x_AndroidViews.AbstractCellHolder GetHolder(Android.Views.ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            Android.Views.View v = Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellLiveGenerator, parent, false);
            return new cellLiveGeneratorHolder(v);
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            cellLiveGeneratorHolder h = holder as cellLiveGeneratorHolder;

            // Any other holder type is skipped. A generator holder refreshes all its texts and
            // state icons from the shared asset on every bind.
            if (h == null)
                return;

            h.SetData();
        }

        public override void Dispose()
        {
            
        }
    }

    public class cellLiveGeneratorHolder : x_AndroidViews.AbstractCellHolder
    {
        private Android.Views.View _view;

        private ControlsManager _controlManager;

        public cellLiveGeneratorHolder(Android.Views.View itemView)
        : base(itemView, null, clsSystem.LayoutGrid)
        {
            // Built on the same shared grid that the base constructor receives.
            _controlManager = new ControlsManager( clsSystem.LayoutGrid);
            this._view = itemView;

            // The alarm-list button is found directly on the view and wired here. It is not
            // registered with the ControlsManager and carries no "result" tag, so none of the
            // placement or font calls below touch it.
            _view.FindViewById<Android.Widget.Button>(Resource.Id.cellLiveGenerator_btnAlarmList).Click += btnAlarmList_Click;

            // addControls must run before setFonts and setImages, which find their views in the
            // manager by tag and by resource id.
            addControls();
            setColors();
            registerControls();
            setFonts();
            setImages();
        }


        private void btnAlarmList_Click(object sender, EventArgs e)
        {

        }


        private void addControls()
        {
            this._controlManager.Add(1, 1, 12, 6, ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_btnContainer));
            this._controlManager.Add(6.7, 3.75, 7.25, 910, 652, _view.FindViewById(Resource.Id.live_generator_bgGraphicGenertor));



            // Status and message lines come in pairs that share a start point. In each pair one
            // member has a third argument of 0.02 and the other a fourth argument of 0.015, so the
            // pair draws two thin strokes from the same corner.
            this._controlManager.Add(5.25, 1.25, 0.02, 1.5,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_unitStatus));
            this._controlManager.Add(5.25, 1.25, 4.25, 0.015,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_unitStatusBorder));

            this._controlManager.Add(5.5, 1.75, 0.02, 1.15,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_unitMessage));
            this._controlManager.Add(5.5, 1.75, 4.0, 0.015,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_unitMessageBorder));



            // The frequency outline chains its strokes. The first vertical one starts at 1.50 and
            // runs 2.40, ending at 3.90, where the first horizontal stroke sits. The second pair
            // repeats this from 4.10.
            this._controlManager.Add(2.0, 1.50, 0.02, 2.40,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_containerFrequency));
            this._controlManager.Add(2.0, 3.90, 1.35, 0.015,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_containerFrequencyBorder1));
            this._controlManager.Add(2.0, 4.10, 0.02, 0.95,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_containerFrequencyBorder2));
            this._controlManager.Add(2.0, 4.10, 2.8, 0.015,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_containerFrequencyBorder3));



            // The current outline (1.65 from 4.10, ending at 5.75) and the voltage outline (2.15
            // from 4.10, ending at 6.25) follow the same pattern. In each, the horizontal stroke
            // sits at the end of its vertical one.
            this._controlManager.Add(8.35, 4.10, 0.02, 1.65,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_containerCurrent));
            this._controlManager.Add(8.35, 5.75, 1.15, 0.015,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_containerCurrentBorder));


            this._controlManager.Add(8.0, 4.10, 0.02, 2.15,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_containerVoltage));
            this._controlManager.Add(8.0, 6.25, 1.50, 0.015,  ControlsManager.eLayoutOptions.fitIn, _view.FindViewById(Resource.Id.live_generator_containerVoltageBorder));



            //Icons
            this._controlManager.Add(9.75, 1.25, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_contact));
            this._controlManager.Add(9.75, 1.75, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_mode));
            this._controlManager.Add(2, 1.25, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_working_hours));

            this._controlManager.Add(9.75, 4.75, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_fuel));
            this._controlManager.Add(9.75, 5.25, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_battery));
            this._controlManager.Add(9.75, 5.75, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_coolant_temp));
            this._controlManager.Add(9.75, 6.25, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_rpm));

            this._controlManager.Add(2, 5.25, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_frequency));
            this._controlManager.Add(2, 5.75, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_phase_current));
            this._controlManager.Add(2, 6.25, 0.50, ControlsManager.eLayoutOptions.widthDependHeight,  _view.FindViewById(Resource.Id.live_generator_icon_phase_voltage));


            // Each of the ten text views shares its vertical value with one icon. Contact, mode,
            // fuel, battery, coolant and RPM pair with icons at horizontal 9.75; working hours,
            // frequency and the two phase rows pair with icons at horizontal 2.
            this._controlManager.Add(11.50, 1.25, 2.50, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txtContact), "result");
            this._controlManager.Add(11.50, 1.75, 2.50, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txtMode), "result");
            this._controlManager.Add(5.00, 1.25, 5.00, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txt_working_hours), "result");

            this._controlManager.Add(11.50, 4.75, 2.50, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txt_fuel), "result");
            this._controlManager.Add(11.50, 5.25, 2.50, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txt_battery), "result");
            this._controlManager.Add(11.50, 5.75, 2.50, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txtCoolant), "result");
            this._controlManager.Add(11.50, 6.25, 2.50, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txtRpm), "result");

            this._controlManager.Add(3.75, 5.25, 2.5, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txtFrequency), "result");
            this._controlManager.Add(5.00, 5.75, 5.00, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txtPhaseCurrent), "result");
            this._controlManager.Add(5.00, 6.25, 5.00, 0.50,  ControlsManager.eLayoutOptions.left2right, _view.FindViewById(Resource.Id.live_generator_txtPhaseVoltage), "result");
        }

        private void setColors()
        {
        }

        private void registerControls()
        {
        }

        private void setFonts()
        {
            // Font and size are applied through the "result" tag, so a text view added without
            // that tag is not touched here.
            this._controlManager.SetFont("result", sTypeface.FontRegular);
            this._controlManager.SetFontSizeByTag("result", sTypeface.SizeHeight025);
        }


        private void setImages()

        {
            // Only the icons whose picture is fixed are set here. The contact and mode icons
            // depend on the live state and are set in SetData on every bind.
            this._controlManager.ImageView(Resource.Id.live_generator_icon_working_hours).SetImageBitmap(sBitmap.img_cell_live_generator_working_hours);

            this._controlManager.ImageView(Resource.Id.live_generator_icon_frequency).SetImageBitmap(sBitmap.img_cell_live_generator_frequency);
            this._controlManager.ImageView(Resource.Id.live_generator_icon_phase_voltage).SetImageBitmap(sBitmap.img_cell_live_generator_phase_voltage);
            this._controlManager.ImageView(Resource.Id.live_generator_icon_phase_current).SetImageBitmap(sBitmap.img_cell_live_generator_phase_current);

            this._controlManager.ImageView(Resource.Id.live_generator_icon_fuel).SetImageBitmap(sBitmap.img_cell_live_generator_fuel);
            this._controlManager.ImageView(Resource.Id.live_generator_icon_battery).SetImageBitmap(sBitmap.img_cell_live_generator_battery);
            this._controlManager.ImageView(Resource.Id.live_generator_icon_coolant_temp).SetImageBitmap(sBitmap.img_cell_live_generator_coolant_temp);
            this._controlManager.ImageView(Resource.Id.live_generator_icon_rpm).SetImageBitmap(sBitmap.img_cell_live_generator_rpm);
        }


        public void SetData()
        {
            // Any status other than disconnected, including moving, idle, off and stop, counts as
            // live data. The disconnected branch blanks every reading instead.
            if (clsSystem.TransferLive.Live.Status != eUnitStatus.disconnected)
            {

                // IsOn drives both the "On"/"Off" text and the contact icon, so in this branch the
                // two always agree.
                this._controlManager.TextView(Resource.Id.live_generator_txtContact).Text = ((clsSystem.TransferLive.Live.IsOn) ? "On" : "Off");

                if (clsSystem.TransferLive.Live.IsOn)
                    this._controlManager.ImageView(Resource.Id.live_generator_icon_contact).SetImageBitmap(sBitmap.img_cell_live_generator_is_on);
                else
                    this._controlManager.ImageView(Resource.Id.live_generator_icon_contact).SetImageBitmap(sBitmap.img_cell_live_generator_is_off);

                // A working mode other than Auto, Stop or Manual leaves the mode icon as it was,
                // while its name still reaches the mode text below through ToString.
                switch (clsSystem.TransferLive.Live.WorkingMode)
                {
                    case eGeneratorMode.Auto:
                        this._controlManager.ImageView(Resource.Id.live_generator_icon_mode).SetImageBitmap(sBitmap.img_cell_live_generator_mode_auto);
                        break;
                    case eGeneratorMode.Stop:
                        this._controlManager.ImageView(Resource.Id.live_generator_icon_mode).SetImageBitmap(sBitmap.img_cell_live_generator_mode_stop);
                        break;
                    case eGeneratorMode.Manual:
                        this._controlManager.ImageView(Resource.Id.live_generator_icon_mode).SetImageBitmap(sBitmap.img_cell_live_generator_mode_manual);
                        break;
                }

                // The enum name is shown as it is, so Manual appears as "Manual". The readings
                // below are assigned as strings straight from the asset, with no formatting here,
                // unlike the gauges cell.
                this._controlManager.TextView(Resource.Id.live_generator_txtMode).Text = clsSystem.TransferLive.Live.WorkingMode.ToString();
                this._controlManager.TextView(Resource.Id.live_generator_txt_working_hours).Text = clsSystem.TransferLive.Live.EngineHours;
                this._controlManager.TextView(Resource.Id.live_generator_txt_fuel).Text = clsSystem.TransferLive.Live.FuelLevel;
                this._controlManager.TextView(Resource.Id.live_generator_txt_battery).Text = clsSystem.TransferLive.Live.BatteryVoltage;
                this._controlManager.TextView(Resource.Id.live_generator_txtCoolant).Text = clsSystem.TransferLive.Live.CoolantTemperature;
                this._controlManager.TextView(Resource.Id.live_generator_txtRpm).Text = clsSystem.TransferLive.Live.RPM;

                this._controlManager.TextView(Resource.Id.live_generator_txtFrequency).Text = clsSystem.TransferLive.Live.Frequency;
                this._controlManager.TextView(Resource.Id.live_generator_txtPhaseCurrent).Text = clsSystem.TransferLive.Live.PhaseCurrent;
                this._controlManager.TextView(Resource.Id.live_generator_txtPhaseVoltage).Text = clsSystem.TransferLive.Live.PhaseVoltage;
            }
            else
            {
                // Every text shows the same " - " marker, and the contact icon switches to the
                // disconnected image. The mode icon is not changed in this branch, so it keeps the
                // picture from the last connected bind or from the layout.
                var sDashCharacter = " - ";

                this._controlManager.ImageView(Resource.Id.live_generator_icon_contact).SetImageBitmap(sBitmap.img_search_disconnected_icon);
                this._controlManager.TextView(Resource.Id.live_generator_txtContact).Text = sDashCharacter;
                this._controlManager.TextView(Resource.Id.live_generator_txtMode).Text = sDashCharacter;
                this._controlManager.TextView(Resource.Id.live_generator_txt_working_hours).Text = sDashCharacter;
                this._controlManager.TextView(Resource.Id.live_generator_txt_fuel).Text = sDashCharacter;
                this._controlManager.TextView(Resource.Id.live_generator_txt_battery).Text = sDashCharacter;
                this._controlManager.TextView(Resource.Id.live_generator_txtCoolant).Text = sDashCharacter;
                this._controlManager.TextView(Resource.Id.live_generator_txtRpm).Text = sDashCharacter;

                this._controlManager.TextView(Resource.Id.live_generator_txtFrequency).Text = sDashCharacter;
                this._controlManager.TextView(Resource.Id.live_generator_txtPhaseCurrent).Text = sDashCharacter;
                this._controlManager.TextView(Resource.Id.live_generator_txtPhaseVoltage).Text = sDashCharacter;
            }
        }


    }
}
