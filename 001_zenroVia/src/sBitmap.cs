/*
 * Turns the app's drawable resources into Android bitmaps on demand, and keeps each one in a
 * private static field so later reads reuse it. Every public static property follows the same
 * path. It checks its own backing field. If the field is still null, it decodes the matching
 * Resource.Drawable id through BitmapFactory.DecodeResource with the resources of
 * clsApplication.AppContext, then stores the result. Last, it returns the field. The fields are
 * the only shared state, and no member here sets one back to null, so a bitmap that decodes
 * successfully stays cached while the class is loaded. The only ordering need is that
 * clsApplication.AppContext must be usable before any property is first read.
 */
namespace zenroVia
{
    /// <summary>
    /// Holds one cache slot per image and no instance state. All members are static, so an instance
    /// adds nothing, and every caller reading these properties shares the same cached bitmaps.
    /// </summary>
    public class sBitmap
    {
        /// <summary>
        /// Backing slot for img_alert, null until that property first decodes successfully. Each
        /// field from here down pairs with the public property of the same name without the leading
        /// underscore, and only that property assigns it.
        /// </summary>
        static Android.Graphics.Bitmap _img_alert;
        static Android.Graphics.Bitmap _img_alert_blue;
        static Android.Graphics.Bitmap _img_alert_cell_unit;
        static Android.Graphics.Bitmap _img_alert_electric;
        static Android.Graphics.Bitmap _img_alert_machanical;
        static Android.Graphics.Bitmap _img_alert_red;
        static Android.Graphics.Bitmap _img_alert_system;
        static Android.Graphics.Bitmap _img_alert_yellow;
        /// <summary>
        /// The analytics slots are separate from similarly named slots elsewhere in the class, such
        /// as the grid stability and engine hours ones, because each reads a different drawable id.
        /// </summary>
        static Android.Graphics.Bitmap _img_analytics_footer_engine_hours;
        static Android.Graphics.Bitmap _img_analytics_fuel_eff;
        static Android.Graphics.Bitmap _img_analytics_grid_stability;
        static Android.Graphics.Bitmap _img_analytics_load;
        static Android.Graphics.Bitmap _img_analytics_on_time;
        /// <summary>
        /// Green and red variants are separate slots, so showing both states costs two decodes and
        /// keeps two bitmaps in memory once both have been read.
        /// </summary>
        static Android.Graphics.Bitmap _img_batery_green;
        static Android.Graphics.Bitmap _img_batery_red;
        static Android.Graphics.Bitmap _img_bell;
        static Android.Graphics.Bitmap _img_black_box;
        static Android.Graphics.Bitmap _img_car_speeding;
        static Android.Graphics.Bitmap _img_cellMap_trips_icon;
        /// <summary>
        /// The cell_live_generator slots run from here through working_hours, and each one fills
        /// independently when its own property is first read.
        /// </summary>
        static Android.Graphics.Bitmap _img_cell_live_generator_background;
        static Android.Graphics.Bitmap _img_cell_live_generator_battery;
        static Android.Graphics.Bitmap _img_cell_live_generator_control_panel;
        static Android.Graphics.Bitmap _img_cell_live_generator_coolant_temp;
        static Android.Graphics.Bitmap _img_cell_live_generator_frequency;
        static Android.Graphics.Bitmap _img_cell_live_generator_fuel;
        static Android.Graphics.Bitmap _img_cell_live_generator_is_off;
        static Android.Graphics.Bitmap _img_cell_live_generator_is_on;
        static Android.Graphics.Bitmap _img_cell_live_generator_mode_auto;
        static Android.Graphics.Bitmap _img_cell_live_generator_mode_manual;
        static Android.Graphics.Bitmap _img_cell_live_generator_mode_stop;
        static Android.Graphics.Bitmap _img_cell_live_generator_no_alarms;
        static Android.Graphics.Bitmap _img_cell_live_generator_phase_current;
        static Android.Graphics.Bitmap _img_cell_live_generator_phase_voltage;
        static Android.Graphics.Bitmap _img_cell_live_generator_rpm;
        static Android.Graphics.Bitmap _img_cell_live_generator_working_hours;
        static Android.Graphics.Bitmap _img_cell_map_marker_destination;
        static Android.Graphics.Bitmap _img_cell_map_marker_origin;
        static Android.Graphics.Bitmap _img_center_live_map;
        static Android.Graphics.Bitmap _img_clap_lines;
        static Android.Graphics.Bitmap _img_clock;
        static Android.Graphics.Bitmap _img_collapse;
        static Android.Graphics.Bitmap _img_collapse_cell;
        static Android.Graphics.Bitmap _img_coming_soon;
        static Android.Graphics.Bitmap _img_engine;
        static Android.Graphics.Bitmap _img_expand;
        static Android.Graphics.Bitmap _img_expand_cell;
        static Android.Graphics.Bitmap _img_filter_icon;
        static Android.Graphics.Bitmap _img_filter_icon_activated;
        static Android.Graphics.Bitmap _img_fleet_filter_unselected_oto;
        static Android.Graphics.Bitmap _img_fleet_icon_regular;
        static Android.Graphics.Bitmap _img_frg_analytics_alarm;
        static Android.Graphics.Bitmap _img_fuel_behavior;
        static Android.Graphics.Bitmap _img_fuel_drop_warning;
        static Android.Graphics.Bitmap _img_fuel_pump;
        /// <summary>
        /// Seventeen generator_actions slots start here, one per action and state, through
        /// stop_unselected.
        /// </summary>
        static Android.Graphics.Bitmap _img_generator_actions_auto_disconnected;
        static Android.Graphics.Bitmap _img_generator_actions_auto_selected;
        static Android.Graphics.Bitmap _img_generator_actions_auto_unselected;
        static Android.Graphics.Bitmap _img_generator_actions_manual_disconnected;
        static Android.Graphics.Bitmap _img_generator_actions_manual_selected;
        static Android.Graphics.Bitmap _img_generator_actions_manual_unselected;
        static Android.Graphics.Bitmap _img_generator_actions_off_disconnected;
        static Android.Graphics.Bitmap _img_generator_actions_off_selected;
        static Android.Graphics.Bitmap _img_generator_actions_off_unselected;
        static Android.Graphics.Bitmap _img_generator_actions_on_disconnected;
        static Android.Graphics.Bitmap _img_generator_actions_on_selected;
        static Android.Graphics.Bitmap _img_generator_actions_on_unselected;
        static Android.Graphics.Bitmap _img_generator_actions_reset_alerts;
        static Android.Graphics.Bitmap _img_generator_actions_reset_alerts_disconnected;
        static Android.Graphics.Bitmap _img_generator_actions_stop_disconnected;
        static Android.Graphics.Bitmap _img_generator_actions_stop_selected;
        static Android.Graphics.Bitmap _img_generator_actions_stop_unselected;
        static Android.Graphics.Bitmap _img_fennorio_logo;
        static Android.Graphics.Bitmap _img_gloolipower_watermark;
        static Android.Graphics.Bitmap _img_google_map_green_marker;
        static Android.Graphics.Bitmap _img_grey_box;
        static Android.Graphics.Bitmap _img_grid_stability;
        static Android.Graphics.Bitmap _img_group_filter_unselected_Oto;
        static Android.Graphics.Bitmap _img_group_icon_regular;
        static Android.Graphics.Bitmap _img_Idle_time;
        static Android.Graphics.Bitmap _img_immobilized;
        static Android.Graphics.Bitmap _img_imobilzed_gray;
        static Android.Graphics.Bitmap _img_left_hand;
        static Android.Graphics.Bitmap _img_live_rpm_icon;
        static Android.Graphics.Bitmap _img_live_view_all_coolant_temperature;
        static Android.Graphics.Bitmap _img_live_view_all_description;
        static Android.Graphics.Bitmap _img_live_view_all_engine_hours;
        static Android.Graphics.Bitmap _img_live_view_all_frequency;
        static Android.Graphics.Bitmap _img_live_view_all_gps;
        static Android.Graphics.Bitmap _img_live_view_all_heading;
        static Android.Graphics.Bitmap _img_live_view_all_model;
        static Android.Graphics.Bitmap _img_live_view_all_odometer;
        static Android.Graphics.Bitmap _img_live_view_all_phase_current;
        static Android.Graphics.Bitmap _img_live_view_all_phase_voltage;
        static Android.Graphics.Bitmap _img_live_view_all_plate_number;
        static Android.Graphics.Bitmap _img_live_view_all_remarks;
        static Android.Graphics.Bitmap _img_live_view_all_signal;
        static Android.Graphics.Bitmap _img_live_view_all_working_mode;
        static Android.Graphics.Bitmap _img_load;
        static Android.Graphics.Bitmap _img_load_green;
        static Android.Graphics.Bitmap _img_load_red;
        /// <summary>
        /// Five colour variants of the location marker, each cached on its own.
        /// </summary>
        static Android.Graphics.Bitmap _img_location_marker_grey;
        static Android.Graphics.Bitmap _img_location_marker_lightGreen;
        static Android.Graphics.Bitmap _img_location_marker_purple;
        static Android.Graphics.Bitmap _img_location_marker_red;
        static Android.Graphics.Bitmap _img_location_marker_yellow;
        static Android.Graphics.Bitmap _img_lock_live_map;
        static Android.Graphics.Bitmap _img_logout;
        static Android.Graphics.Bitmap _img_logo_watermark;
        static Android.Graphics.Bitmap _img_mobilized;
        /// <summary>
        /// Navbar slots come in selected and unselected pairs for each of four entries.
        /// </summary>
        static Android.Graphics.Bitmap _img_navbar_Analytics_selected;
        static Android.Graphics.Bitmap _img_navbar_Analytics_unselected;
        static Android.Graphics.Bitmap _img_navbar_Events_selected;
        static Android.Graphics.Bitmap _img_navbar_Events_unselected;
        static Android.Graphics.Bitmap _img_navbar_Live_selected;
        static Android.Graphics.Bitmap _img_navbar_Live_unselected;
        static Android.Graphics.Bitmap _img_navbar_Maintenence_selected;
        static Android.Graphics.Bitmap _img_navbar_Maintenence_unselected;
        static Android.Graphics.Bitmap _img_priralia_logo_splash;
        static Android.Graphics.Bitmap _img_person;
        static Android.Graphics.Bitmap _img_phone;
        static Android.Graphics.Bitmap _img_pointing_hand;
        static Android.Graphics.Bitmap _img_refresh_live_map;
        static Android.Graphics.Bitmap _img_right_hand;
        static Android.Graphics.Bitmap _img_rpm_green;
        static Android.Graphics.Bitmap _img_rpm_red;
        static Android.Graphics.Bitmap _img_sandwatch_no_connection;
        /// <summary>
        /// Six numbered sand_watch slots, decoded one by one as their properties are first read.
        /// </summary>
        static Android.Graphics.Bitmap _img_sand_watch1;
        static Android.Graphics.Bitmap _img_sand_watch2;
        static Android.Graphics.Bitmap _img_sand_watch3;
        static Android.Graphics.Bitmap _img_sand_watch4;
        static Android.Graphics.Bitmap _img_sand_watch5;
        static Android.Graphics.Bitmap _img_sand_watch6;
        static Android.Graphics.Bitmap _img_search_alert_icon;
        static Android.Graphics.Bitmap _img_search_battery_icon;
        static Android.Graphics.Bitmap _img_search_disconnected_icon;
        /// <summary>
        /// The search_filters slots hold separate bitmaps for each filter and state, so no bitmap
        /// is derived from another at runtime.
        /// </summary>
        static Android.Graphics.Bitmap _img_search_filters_active;
        static Android.Graphics.Bitmap _img_search_filters_active_selected;
        static Android.Graphics.Bitmap _img_search_filters_active_unselected;
        static Android.Graphics.Bitmap _img_search_filters_alarm_selected;
        static Android.Graphics.Bitmap _img_search_filters_alarm_unselected;
        static Android.Graphics.Bitmap _img_search_filters_disconnected;
        static Android.Graphics.Bitmap _img_search_filters_off;
        static Android.Graphics.Bitmap _img_search_filters_off_selected;
        static Android.Graphics.Bitmap _img_search_filters_off_unselected;
        static Android.Graphics.Bitmap _img_search_fleet_alarm_icon;
        static Android.Graphics.Bitmap _img_search_fuel_icon;
        static Android.Graphics.Bitmap _img_search_load_icon;
        static Android.Graphics.Bitmap _img_search_off_icon;
        static Android.Graphics.Bitmap _img_search_on_icon;
        static Android.Graphics.Bitmap _img_settings;
        static Android.Graphics.Bitmap _img_show_on_map;
        static Android.Graphics.Bitmap _img_show_on_sat;
        static Android.Graphics.Bitmap _img_temp_green;
        static Android.Graphics.Bitmap _img_temp_red;
        static Android.Graphics.Bitmap _img_three_dots;
        static Android.Graphics.Bitmap _img_time_span;
        static Android.Graphics.Bitmap _img_trips_headline;
        /// <summary>
        /// Unit icon slots, one per colour plus a regular one.
        /// </summary>
        static Android.Graphics.Bitmap _img_unit_icon_grey;
        static Android.Graphics.Bitmap _img_unit_icon_lightGreen;
        static Android.Graphics.Bitmap _img_unit_icon_purple;
        static Android.Graphics.Bitmap _img_unit_icon_red;
        static Android.Graphics.Bitmap _img_unit_icon_regular;
        static Android.Graphics.Bitmap _img_unit_icon_yellow;
        static Android.Graphics.Bitmap _img_unlock_live_map;
        static Android.Graphics.Bitmap _img_X;
        /// <summary>
        /// Decodes the alert icon on the first read and caches it in _img_alert. Later reads skip
        /// BitmapFactory, so the decode cost is paid at most once per successful load. The drawable
        /// id here is _6_icon_alert, not _6_alert, so it breaks the naming pattern its siblings
        /// follow.
        /// </summary>
        public static Android.Graphics.Bitmap img_alert
        {
            get
            {
                // A null slot means either that the property was never read or that an earlier
                // decode returned null. In the second case the decode is retried on every read
                // until it yields a bitmap.
                if (_img_alert == null)
                {
                    // DecodeResource scales the image to the screen density according to the
                    // drawable folder it comes from. clsApplication.AppContext must not be null
                    // here, or the member access throws NullReferenceException.
                    _img_alert = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_icon_alert);
                }
                // Returns the cached object itself rather than a copy, so every caller holds the
                // same instance, and anything one caller does to it, such as recycling it, is seen
                // by all others.
                return _img_alert;
            }
        }
        /// <summary>
        /// Loads _6_alert_blue once into _img_alert_blue. The blue, red and yellow alert bitmaps
        /// are independent slots, so choosing a colour at runtime decodes only the colour actually
        /// read.
        /// </summary>
        public static Android.Graphics.Bitmap img_alert_blue
        {
            get
            {
                if (_img_alert_blue == null)
                {
                    _img_alert_blue = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_alert_blue);
                }
                return _img_alert_blue;
            }
        }
        /// <summary>
        /// The first read decodes _6_alert_cell_unit with the application resources. After that,
        /// the same Bitmap reference is returned to every caller.
        /// </summary>
        public static Android.Graphics.Bitmap img_alert_cell_unit
        {
            get
            {
                if (_img_alert_cell_unit == null)
                {
                    _img_alert_cell_unit = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_alert_cell_unit);
                }
                return _img_alert_cell_unit;
            }
        }
        /// <summary>
        /// Caches _6_alert_electric. If the decode yields null, the slot stays empty and the next
        /// read tries again instead of returning a stale value.
        /// </summary>
        public static Android.Graphics.Bitmap img_alert_electric
        {
            get
            {
                if (_img_alert_electric == null)
                {
                    _img_alert_electric = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_alert_electric);
                }
                return _img_alert_electric;
            }
        }
        /// <summary>
        /// The property keeps the spelling machanical to match the drawable _6_alert_machanical.
        /// Renaming the drawable alone would change the generated Resource.Drawable constant and
        /// leave this reference without a target.
        /// </summary>
        public static Android.Graphics.Bitmap img_alert_machanical
        {
            get
            {
                if (_img_alert_machanical == null)
                {
                    _img_alert_machanical = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_alert_machanical);
                }
                return _img_alert_machanical;
            }
        }
        /// <summary>
        /// Decodes _6_alert_red on demand, so code paths that never read the red alert never
        /// allocate it.
        /// </summary>
        public static Android.Graphics.Bitmap img_alert_red
        {
            get
            {
                if (_img_alert_red == null)
                {
                    _img_alert_red = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_alert_red);
                }
                return _img_alert_red;
            }
        }
        /// <summary>
        /// Lazy holder for _6_alert_system. The resources object is fetched from
        /// clsApplication.AppContext at decode time, so that context must be set before the first
        /// read.
        /// </summary>
        public static Android.Graphics.Bitmap img_alert_system
        {
            get
            {
                if (_img_alert_system == null)
                {
                    _img_alert_system = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_alert_system);
                }
                return _img_alert_system;
            }
        }
        /// <summary>
        /// Yellow alert bitmap, decoded once from _6_alert_yellow and shared. A caller that needs
        /// an altered version should copy it rather than change this instance.
        /// </summary>
        public static Android.Graphics.Bitmap img_alert_yellow
        {
            get
            {
                if (_img_alert_yellow == null)
                {
                    _img_alert_yellow = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_alert_yellow);
                }
                return _img_alert_yellow;
            }
        }
        /// <summary>
        /// Decodes _6_analytics_footer_engine_hours on first use. DecodeResource sizes the bitmap
        /// for the screen density at that moment, and it is not decoded again afterwards.
        /// </summary>
        public static Android.Graphics.Bitmap img_analytics_footer_engine_hours
        {
            get
            {
                if (_img_analytics_footer_engine_hours == null)
                {
                    _img_analytics_footer_engine_hours = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_analytics_footer_engine_hours);
                }
                return _img_analytics_footer_engine_hours;
            }
        }
        /// <summary>
        /// Backed by _img_analytics_fuel_eff. The null check is the only guard, so any non-null
        /// value is treated as loaded and returned unchanged.
        /// </summary>
        public static Android.Graphics.Bitmap img_analytics_fuel_eff
        {
            get
            {
                if (_img_analytics_fuel_eff == null)
                {
                    _img_analytics_fuel_eff = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_analytics_fuel_eff);
                }
                return _img_analytics_fuel_eff;
            }
        }
        /// <summary>
        /// Loads _6_analytics_grid_stability lazily. It is distinct from img_grid_stability further
        /// down, which decodes a different drawable id into its own slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_analytics_grid_stability
        {
            get
            {
                if (_img_analytics_grid_stability == null)
                {
                    _img_analytics_grid_stability = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_analytics_grid_stability);
                }
                return _img_analytics_grid_stability;
            }
        }
        /// <summary>
        /// Decodes _6_analytics_load once. It is unrelated to img_load, img_load_green and
        /// img_load_red, which each hold their own bitmap.
        /// </summary>
        public static Android.Graphics.Bitmap img_analytics_load
        {
            get
            {
                if (_img_analytics_load == null)
                {
                    _img_analytics_load = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_analytics_load);
                }
                return _img_analytics_load;
            }
        }
        /// <summary>
        /// First access decodes _6_analytics_on_time from the app resources. Every later access
        /// returns the stored reference without touching the context.
        /// </summary>
        public static Android.Graphics.Bitmap img_analytics_on_time
        {
            get
            {
                if (_img_analytics_on_time == null)
                {
                    _img_analytics_on_time = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_analytics_on_time);
                }
                return _img_analytics_on_time;
            }
        }
        /// <summary>
        /// Green battery bitmap from _6_batery_green. The batery spelling in the name matches the
        /// drawable id, and the bitmap is cached after the first non-null decode.
        /// </summary>
        public static Android.Graphics.Bitmap img_batery_green
        {
            get
            {
                if (_img_batery_green == null)
                {
                    _img_batery_green = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_batery_green);
                }
                return _img_batery_green;
            }
        }
        /// <summary>
        /// Red counterpart of img_batery_green. A caller that switches between the two ends up with
        /// both cached once each has been read.
        /// </summary>
        public static Android.Graphics.Bitmap img_batery_red
        {
            get
            {
                if (_img_batery_red == null)
                {
                    _img_batery_red = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_batery_red);
                }
                return _img_batery_red;
            }
        }
        /// <summary>
        /// Decodes _6_bell into _img_bell on demand and returns the stored instance from then on.
        /// </summary>
        public static Android.Graphics.Bitmap img_bell
        {
            get
            {
                if (_img_bell == null)
                {
                    _img_bell = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_bell);
                }
                return _img_bell;
            }
        }
        /// <summary>
        /// Lazily decodes _6_black_box. The black box and grey box bitmaps are separate slots and
        /// share no pixels.
        /// </summary>
        public static Android.Graphics.Bitmap img_black_box
        {
            get
            {
                if (_img_black_box == null)
                {
                    _img_black_box = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_black_box);
                }
                return _img_black_box;
            }
        }
        /// <summary>
        /// Holds _6_car_speeding after its first read. No member clears the slot, so the bitmap
        /// stays in memory while the class is loaded.
        /// </summary>
        public static Android.Graphics.Bitmap img_car_speeding
        {
            get
            {
                if (_img_car_speeding == null)
                {
                    _img_car_speeding = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_car_speeding);
                }
                return _img_car_speeding;
            }
        }
        /// <summary>
        /// Decodes _6_cellMap_trips_icon into _img_cellMap_trips_icon on first read, and later
        /// reads hand back that one stored bitmap.
        /// </summary>
        public static Android.Graphics.Bitmap img_cellMap_trips_icon
        {
            get
            {
                if (_img_cellMap_trips_icon == null)
                {
                    _img_cellMap_trips_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cellMap_trips_icon);
                }
                return _img_cellMap_trips_icon;
            }
        }
        /// <summary>
        /// Background bitmap of the cell_live_generator set. It is decoded separately from the
        /// other bitmaps of that set, each of which allocates on its own first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_background
        {
            get
            {
                if (_img_cell_live_generator_background == null)
                {
                    _img_cell_live_generator_background = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_background);
                }
                return _img_cell_live_generator_background;
            }
        }
        /// <summary>
        /// Decodes _6_cell_live_generator_battery lazily. The shared instance goes to all callers,
        /// who should treat it as read-only.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_battery
        {
            get
            {
                if (_img_cell_live_generator_battery == null)
                {
                    _img_cell_live_generator_battery = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_battery);
                }
                return _img_cell_live_generator_battery;
            }
        }
        /// <summary>
        /// Loads _6_cell_live_generator_control_panel on first request and reuses it. A null decode
        /// leaves the slot empty for a retry.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_control_panel
        {
            get
            {
                if (_img_cell_live_generator_control_panel == null)
                {
                    _img_cell_live_generator_control_panel = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_control_panel);
                }
                return _img_cell_live_generator_control_panel;
            }
        }
        /// <summary>
        /// Coolant temperature bitmap of the cell_live_generator set. It is distinct from
        /// img_live_view_all_coolant_temperature, which decodes another id into another slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_coolant_temp
        {
            get
            {
                if (_img_cell_live_generator_coolant_temp == null)
                {
                    _img_cell_live_generator_coolant_temp = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_coolant_temp);
                }
                return _img_cell_live_generator_coolant_temp;
            }
        }
        /// <summary>
        /// Decodes _6_cell_live_generator_frequency once and returns the cached reference. It is
        /// separate from the live_view_all frequency bitmap.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_frequency
        {
            get
            {
                if (_img_cell_live_generator_frequency == null)
                {
                    _img_cell_live_generator_frequency = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_frequency);
                }
                return _img_cell_live_generator_frequency;
            }
        }
        /// <summary>
        /// Lazily decodes _6_cell_live_generator_fuel. After the first success, the getter reduces
        /// to a null check and a field read.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_fuel
        {
            get
            {
                if (_img_cell_live_generator_fuel == null)
                {
                    _img_cell_live_generator_fuel = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_fuel);
                }
                return _img_cell_live_generator_fuel;
            }
        }
        /// <summary>
        /// Paired with img_cell_live_generator_is_on. A caller choosing between the two by state
        /// reads only the one it needs, so only that one is decoded.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_is_off
        {
            get
            {
                if (_img_cell_live_generator_is_off == null)
                {
                    _img_cell_live_generator_is_off = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_is_off);
                }
                return _img_cell_live_generator_is_off;
            }
        }
        /// <summary>
        /// On-state counterpart of img_cell_live_generator_is_off, decoded from
        /// _6_cell_live_generator_is_on on its first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_is_on
        {
            get
            {
                if (_img_cell_live_generator_is_on == null)
                {
                    _img_cell_live_generator_is_on = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_is_on);
                }
                return _img_cell_live_generator_is_on;
            }
        }
        /// <summary>
        /// First of three mode bitmaps (auto, manual, stop) in the cell_live_generator set, and
        /// each decodes into its own field.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_mode_auto
        {
            get
            {
                if (_img_cell_live_generator_mode_auto == null)
                {
                    _img_cell_live_generator_mode_auto = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_mode_auto);
                }
                return _img_cell_live_generator_mode_auto;
            }
        }
        /// <summary>
        /// Manual-mode bitmap, decoded from _6_cell_live_generator_mode_manual on demand and cached
        /// in _img_cell_live_generator_mode_manual.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_mode_manual
        {
            get
            {
                if (_img_cell_live_generator_mode_manual == null)
                {
                    _img_cell_live_generator_mode_manual = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_mode_manual);
                }
                return _img_cell_live_generator_mode_manual;
            }
        }
        /// <summary>
        /// Stop-mode bitmap from _6_cell_live_generator_mode_stop. Like its auto and manual
        /// siblings, it is decoded only when read.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_mode_stop
        {
            get
            {
                if (_img_cell_live_generator_mode_stop == null)
                {
                    _img_cell_live_generator_mode_stop = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_mode_stop);
                }
                return _img_cell_live_generator_mode_stop;
            }
        }
        /// <summary>
        /// Decodes _6_cell_live_generator_no_alarms once. The bitmap returned is the cached object,
        /// not a fresh decode per call.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_no_alarms
        {
            get
            {
                if (_img_cell_live_generator_no_alarms == null)
                {
                    _img_cell_live_generator_no_alarms = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_no_alarms);
                }
                return _img_cell_live_generator_no_alarms;
            }
        }
        /// <summary>
        /// Phase current bitmap of the cell_live_generator set, cached after the first successful
        /// BitmapFactory call.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_phase_current
        {
            get
            {
                if (_img_cell_live_generator_phase_current == null)
                {
                    _img_cell_live_generator_phase_current = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_phase_current);
                }
                return _img_cell_live_generator_phase_current;
            }
        }
        /// <summary>
        /// Phase voltage bitmap decoded from _6_cell_live_generator_phase_voltage. It is separate
        /// from img_live_view_all_phase_voltage, which reads a different id.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_phase_voltage
        {
            get
            {
                if (_img_cell_live_generator_phase_voltage == null)
                {
                    _img_cell_live_generator_phase_voltage = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_phase_voltage);
                }
                return _img_cell_live_generator_phase_voltage;
            }
        }
        /// <summary>
        /// Decodes _6_cell_live_generator_rpm on demand. img_live_rpm_icon, img_rpm_green and
        /// img_rpm_red are other slots with other drawables.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_rpm
        {
            get
            {
                if (_img_cell_live_generator_rpm == null)
                {
                    _img_cell_live_generator_rpm = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_rpm);
                }
                return _img_cell_live_generator_rpm;
            }
        }
        /// <summary>
        /// Working hours bitmap, the last of the cell_live_generator set, decoded and held like the
        /// rest.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_live_generator_working_hours
        {
            get
            {
                if (_img_cell_live_generator_working_hours == null)
                {
                    _img_cell_live_generator_working_hours = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_live_generator_working_hours);
                }
                return _img_cell_live_generator_working_hours;
            }
        }
        /// <summary>
        /// Destination marker decoded from _6_cell_map_marker_destination. Its origin partner below
        /// caches into a different field.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_map_marker_destination
        {
            get
            {
                if (_img_cell_map_marker_destination == null)
                {
                    _img_cell_map_marker_destination = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_map_marker_destination);
                }
                return _img_cell_map_marker_destination;
            }
        }
        /// <summary>
        /// Origin marker from _6_cell_map_marker_origin, loaded on first read and kept for every
        /// later read.
        /// </summary>
        public static Android.Graphics.Bitmap img_cell_map_marker_origin
        {
            get
            {
                if (_img_cell_map_marker_origin == null)
                {
                    _img_cell_map_marker_origin = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_cell_map_marker_origin);
                }
                return _img_cell_map_marker_origin;
            }
        }
        /// <summary>
        /// Decodes _6_center_live_map lazily. It uses the screen density in effect at the first
        /// read, since the cached result is never rebuilt.
        /// </summary>
        public static Android.Graphics.Bitmap img_center_live_map
        {
            get
            {
                if (_img_center_live_map == null)
                {
                    _img_center_live_map = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_center_live_map);
                }
                return _img_center_live_map;
            }
        }
        /// <summary>
        /// Caches _6_clap_lines after its first decode and returns the same object thereafter.
        /// </summary>
        public static Android.Graphics.Bitmap img_clap_lines
        {
            get
            {
                if (_img_clap_lines == null)
                {
                    _img_clap_lines = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_clap_lines);
                }
                return _img_clap_lines;
            }
        }
        /// <summary>
        /// Clock bitmap from _6_clock. The first caller pays the decode time on whatever thread it
        /// runs on.
        /// </summary>
        public static Android.Graphics.Bitmap img_clock
        {
            get
            {
                if (_img_clock == null)
                {
                    _img_clock = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_clock);
                }
                return _img_clock;
            }
        }
        /// <summary>
        /// Decodes _6_collapse. img_collapse_cell is a separate drawable and slot, as are
        /// img_expand and img_expand_cell.
        /// </summary>
        public static Android.Graphics.Bitmap img_collapse
        {
            get
            {
                if (_img_collapse == null)
                {
                    _img_collapse = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_collapse);
                }
                return _img_collapse;
            }
        }
        /// <summary>
        /// Collapse bitmap for cells from _6_collapse_cell, decoded once on demand and kept apart
        /// from img_collapse.
        /// </summary>
        public static Android.Graphics.Bitmap img_collapse_cell
        {
            get
            {
                if (_img_collapse_cell == null)
                {
                    _img_collapse_cell = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_collapse_cell);
                }
                return _img_collapse_cell;
            }
        }
        /// <summary>
        /// Decodes _6_coming_soon into its slot on first read and returns the held reference
        /// afterwards.
        /// </summary>
        public static Android.Graphics.Bitmap img_coming_soon
        {
            get
            {
                if (_img_coming_soon == null)
                {
                    _img_coming_soon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_coming_soon);
                }
                return _img_coming_soon;
            }
        }
        /// <summary>
        /// Engine bitmap from _6_engine, loaded lazily and shared among all callers.
        /// </summary>
        public static Android.Graphics.Bitmap img_engine
        {
            get
            {
                if (_img_engine == null)
                {
                    _img_engine = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_engine);
                }
                return _img_engine;
            }
        }
        /// <summary>
        /// Expand bitmap, the counterpart of img_collapse, decoded from _6_expand the first time it
        /// is read.
        /// </summary>
        public static Android.Graphics.Bitmap img_expand
        {
            get
            {
                if (_img_expand == null)
                {
                    _img_expand = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_expand);
                }
                return _img_expand;
            }
        }
        /// <summary>
        /// Cell variant of the expand bitmap from _6_expand_cell, cached independently of
        /// img_expand.
        /// </summary>
        public static Android.Graphics.Bitmap img_expand_cell
        {
            get
            {
                if (_img_expand_cell == null)
                {
                    _img_expand_cell = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_expand_cell);
                }
                return _img_expand_cell;
            }
        }
        /// <summary>
        /// Plain filter icon from _6_filter_icon. img_filter_icon_activated holds the other state,
        /// so toggling between them decodes each at most once.
        /// </summary>
        public static Android.Graphics.Bitmap img_filter_icon
        {
            get
            {
                if (_img_filter_icon == null)
                {
                    _img_filter_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_filter_icon);
                }
                return _img_filter_icon;
            }
        }
        /// <summary>
        /// Activated filter icon from _6_filter_icon_activated, decoded on its first read and
        /// reused after that.
        /// </summary>
        public static Android.Graphics.Bitmap img_filter_icon_activated
        {
            get
            {
                if (_img_filter_icon_activated == null)
                {
                    _img_filter_icon_activated = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_filter_icon_activated);
                }
                return _img_filter_icon_activated;
            }
        }
        /// <summary>
        /// Decodes _6_fleet_filter_unselected_oto. The lower-case oto here differs from the
        /// upper-case Oto in the group filter id, and each name must match its own resource.
        /// </summary>
        public static Android.Graphics.Bitmap img_fleet_filter_unselected_oto
        {
            get
            {
                if (_img_fleet_filter_unselected_oto == null)
                {
                    _img_fleet_filter_unselected_oto = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_fleet_filter_unselected_oto);
                }
                return _img_fleet_filter_unselected_oto;
            }
        }
        /// <summary>
        /// Fleet icon from _6_fleet_icon_regular, held after the first decode for every later
        /// reader.
        /// </summary>
        public static Android.Graphics.Bitmap img_fleet_icon_regular
        {
            get
            {
                if (_img_fleet_icon_regular == null)
                {
                    _img_fleet_icon_regular = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_fleet_icon_regular);
                }
                return _img_fleet_icon_regular;
            }
        }
        /// <summary>
        /// Decodes _6_frg_analytics_alarm into _img_frg_analytics_alarm on demand and returns the
        /// cached copy afterwards.
        /// </summary>
        public static Android.Graphics.Bitmap img_frg_analytics_alarm
        {
            get
            {
                if (_img_frg_analytics_alarm == null)
                {
                    _img_frg_analytics_alarm = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_frg_analytics_alarm);
                }
                return _img_frg_analytics_alarm;
            }
        }
        /// <summary>
        /// Fuel behavior bitmap, decoded lazily from _6_fuel_behavior and returned as the same
        /// instance on every read.
        /// </summary>
        public static Android.Graphics.Bitmap img_fuel_behavior
        {
            get
            {
                if (_img_fuel_behavior == null)
                {
                    _img_fuel_behavior = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_fuel_behavior);
                }
                return _img_fuel_behavior;
            }
        }
        /// <summary>
        /// Caches _6_fuel_drop_warning. A failed decode returns null to that caller and leaves the
        /// slot empty for the next attempt.
        /// </summary>
        public static Android.Graphics.Bitmap img_fuel_drop_warning
        {
            get
            {
                if (_img_fuel_drop_warning == null)
                {
                    _img_fuel_drop_warning = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_fuel_drop_warning);
                }
                return _img_fuel_drop_warning;
            }
        }
        /// <summary>
        /// Fuel pump bitmap decoded from _6_fuel_pump once and reused by all callers.
        /// </summary>
        public static Android.Graphics.Bitmap img_fuel_pump
        {
            get
            {
                if (_img_fuel_pump == null)
                {
                    _img_fuel_pump = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_fuel_pump);
                }
                return _img_fuel_pump;
            }
        }
        /// <summary>
        /// First of the generator_actions bitmaps. Most actions come in disconnected, selected and
        /// unselected forms, each its own drawable and slot, so a control that shows all three
        /// states ends up caching three bitmaps.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_auto_disconnected
        {
            get
            {
                if (_img_generator_actions_auto_disconnected == null)
                {
                    _img_generator_actions_auto_disconnected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_auto_disconnected);
                }
                return _img_generator_actions_auto_disconnected;
            }
        }
        /// <summary>
        /// Selected auto action bitmap from _6_generator_actions_auto_selected, cached on first
        /// read.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_auto_selected
        {
            get
            {
                if (_img_generator_actions_auto_selected == null)
                {
                    _img_generator_actions_auto_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_auto_selected);
                }
                return _img_generator_actions_auto_selected;
            }
        }
        /// <summary>
        /// Unselected auto action bitmap, decoded only if read and independently of the selected
        /// and disconnected forms.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_auto_unselected
        {
            get
            {
                if (_img_generator_actions_auto_unselected == null)
                {
                    _img_generator_actions_auto_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_auto_unselected);
                }
                return _img_generator_actions_auto_unselected;
            }
        }
        /// <summary>
        /// Disconnected manual action bitmap from _6_generator_actions_manual_disconnected, loaded
        /// once and then shared.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_manual_disconnected
        {
            get
            {
                if (_img_generator_actions_manual_disconnected == null)
                {
                    _img_generator_actions_manual_disconnected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_manual_disconnected);
                }
                return _img_generator_actions_manual_disconnected;
            }
        }
        /// <summary>
        /// Selected manual action bitmap, cached in _img_generator_actions_manual_selected after
        /// its first decode.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_manual_selected
        {
            get
            {
                if (_img_generator_actions_manual_selected == null)
                {
                    _img_generator_actions_manual_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_manual_selected);
                }
                return _img_generator_actions_manual_selected;
            }
        }
        /// <summary>
        /// Unselected manual action bitmap, decoded from _6_generator_actions_manual_unselected on
        /// demand.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_manual_unselected
        {
            get
            {
                if (_img_generator_actions_manual_unselected == null)
                {
                    _img_generator_actions_manual_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_manual_unselected);
                }
                return _img_generator_actions_manual_unselected;
            }
        }
        /// <summary>
        /// Disconnected off action bitmap. Like every getter here, it returns null only when
        /// DecodeResource itself returned null.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_off_disconnected
        {
            get
            {
                if (_img_generator_actions_off_disconnected == null)
                {
                    _img_generator_actions_off_disconnected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_off_disconnected);
                }
                return _img_generator_actions_off_disconnected;
            }
        }
        /// <summary>
        /// Selected off action bitmap from _6_generator_actions_off_selected, decoded once.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_off_selected
        {
            get
            {
                if (_img_generator_actions_off_selected == null)
                {
                    _img_generator_actions_off_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_off_selected);
                }
                return _img_generator_actions_off_selected;
            }
        }
        /// <summary>
        /// Unselected off action bitmap, held in its own slot after the first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_off_unselected
        {
            get
            {
                if (_img_generator_actions_off_unselected == null)
                {
                    _img_generator_actions_off_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_off_unselected);
                }
                return _img_generator_actions_off_unselected;
            }
        }
        /// <summary>
        /// Disconnected on action bitmap from _6_generator_actions_on_disconnected, decoded when
        /// first needed.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_on_disconnected
        {
            get
            {
                if (_img_generator_actions_on_disconnected == null)
                {
                    _img_generator_actions_on_disconnected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_on_disconnected);
                }
                return _img_generator_actions_on_disconnected;
            }
        }
        /// <summary>
        /// Selected on action bitmap, decoded lazily and returned as the shared instance.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_on_selected
        {
            get
            {
                if (_img_generator_actions_on_selected == null)
                {
                    _img_generator_actions_on_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_on_selected);
                }
                return _img_generator_actions_on_selected;
            }
        }
        /// <summary>
        /// Unselected on action bitmap from _6_generator_actions_on_unselected, loaded on first
        /// use.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_on_unselected
        {
            get
            {
                if (_img_generator_actions_on_unselected == null)
                {
                    _img_generator_actions_on_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_on_unselected);
                }
                return _img_generator_actions_on_unselected;
            }
        }
        /// <summary>
        /// Reset alerts action bitmap. Unlike the other actions, it has only this form and a
        /// disconnected one, with no selected or unselected variants.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_reset_alerts
        {
            get
            {
                if (_img_generator_actions_reset_alerts == null)
                {
                    _img_generator_actions_reset_alerts = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_reset_alerts);
                }
                return _img_generator_actions_reset_alerts;
            }
        }
        /// <summary>
        /// Disconnected form of the reset alerts action, decoded from
        /// _6_generator_actions_reset_alerts_disconnected.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_reset_alerts_disconnected
        {
            get
            {
                if (_img_generator_actions_reset_alerts_disconnected == null)
                {
                    _img_generator_actions_reset_alerts_disconnected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_reset_alerts_disconnected);
                }
                return _img_generator_actions_reset_alerts_disconnected;
            }
        }
        /// <summary>
        /// Disconnected stop action bitmap, cached after its first decode.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_stop_disconnected
        {
            get
            {
                if (_img_generator_actions_stop_disconnected == null)
                {
                    _img_generator_actions_stop_disconnected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_stop_disconnected);
                }
                return _img_generator_actions_stop_disconnected;
            }
        }
        /// <summary>
        /// Selected stop action bitmap from _6_generator_actions_stop_selected, decoded on demand.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_stop_selected
        {
            get
            {
                if (_img_generator_actions_stop_selected == null)
                {
                    _img_generator_actions_stop_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_stop_selected);
                }
                return _img_generator_actions_stop_selected;
            }
        }
        /// <summary>
        /// Unselected stop action bitmap, the last of the generator_actions group, built the same
        /// way as the rest.
        /// </summary>
        public static Android.Graphics.Bitmap img_generator_actions_stop_unselected
        {
            get
            {
                if (_img_generator_actions_stop_unselected == null)
                {
                    _img_generator_actions_stop_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_generator_actions_stop_unselected);
                }
                return _img_generator_actions_stop_unselected;
            }
        }
        /// <summary>
        /// Logo bitmap decoded from its _6_ drawable the first time it is read, then held while the
        /// class is loaded.
        /// </summary>
        public static Android.Graphics.Bitmap img_fennorio_logo
        {
            get
            {
                if (_img_fennorio_logo == null)
                {
                    _img_fennorio_logo = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_fennorio_logo);
                }
                return _img_fennorio_logo;
            }
        }
        /// <summary>
        /// Watermark bitmap decoded lazily. img_logo_watermark further down is a separate drawable
        /// with its own slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_gloolipower_watermark
        {
            get
            {
                if (_img_gloolipower_watermark == null)
                {
                    _img_gloolipower_watermark = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_gloolipower_watermark);
                }
                return _img_gloolipower_watermark;
            }
        }
        /// <summary>
        /// Green map marker bitmap, decoded from its drawable on demand. The location_marker and
        /// unit_icon colour sets use separate slots.
        /// </summary>
        public static Android.Graphics.Bitmap img_google_map_green_marker
        {
            get
            {
                if (_img_google_map_green_marker == null)
                {
                    _img_google_map_green_marker = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_google_map_green_marker);
                }
                return _img_google_map_green_marker;
            }
        }
        /// <summary>
        /// Grey box bitmap, decoded from _6_grey_box once and shared.
        /// </summary>
        public static Android.Graphics.Bitmap img_grey_box
        {
            get
            {
                if (_img_grey_box == null)
                {
                    _img_grey_box = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_grey_box);
                }
                return _img_grey_box;
            }
        }
        /// <summary>
        /// Grid stability bitmap from _6_grid_stability, separate from
        /// img_analytics_grid_stability.
        /// </summary>
        public static Android.Graphics.Bitmap img_grid_stability
        {
            get
            {
                if (_img_grid_stability == null)
                {
                    _img_grid_stability = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_grid_stability);
                }
                return _img_grid_stability;
            }
        }
        /// <summary>
        /// Decodes _6_group_filter_unselected_Oto, keeping the upper-case Oto of its resource id.
        /// </summary>
        public static Android.Graphics.Bitmap img_group_filter_unselected_Oto
        {
            get
            {
                if (_img_group_filter_unselected_Oto == null)
                {
                    _img_group_filter_unselected_Oto = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_group_filter_unselected_Oto);
                }
                return _img_group_filter_unselected_Oto;
            }
        }
        /// <summary>
        /// Group icon from _6_group_icon_regular, cached like img_fleet_icon_regular but in its own
        /// field.
        /// </summary>
        public static Android.Graphics.Bitmap img_group_icon_regular
        {
            get
            {
                if (_img_group_icon_regular == null)
                {
                    _img_group_icon_regular = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_group_icon_regular);
                }
                return _img_group_icon_regular;
            }
        }
        public static Android.Graphics.Bitmap img_Idle_time
        {
            get
            {
                if (_img_Idle_time == null)
                {
                    _img_Idle_time = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_Idle_time);
                }
                return _img_Idle_time;
            }
        }
        /// <summary>
        /// Immobilized bitmap from _6_immobilized. img_imobilzed_gray is a different drawable
        /// despite the similar name.
        /// </summary>
        public static Android.Graphics.Bitmap img_immobilized
        {
            get
            {
                if (_img_immobilized == null)
                {
                    _img_immobilized = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_immobilized);
                }
                return _img_immobilized;
            }
        }
        /// <summary>
        /// Grey variant decoded from _6_imobilzed_gray, whose spelling must stay as it is to match
        /// the generated resource constant.
        /// </summary>
        public static Android.Graphics.Bitmap img_imobilzed_gray
        {
            get
            {
                if (_img_imobilzed_gray == null)
                {
                    _img_imobilzed_gray = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_imobilzed_gray);
                }
                return _img_imobilzed_gray;
            }
        }
        /// <summary>
        /// Left hand bitmap, decoded from _6_left_hand on demand. img_right_hand and
        /// img_pointing_hand hold the related images separately.
        /// </summary>
        public static Android.Graphics.Bitmap img_left_hand
        {
            get
            {
                if (_img_left_hand == null)
                {
                    _img_left_hand = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_left_hand);
                }
                return _img_left_hand;
            }
        }
        /// <summary>
        /// Decodes _6_live_rpm_icon once and returns the same reference on later reads.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_rpm_icon
        {
            get
            {
                if (_img_live_rpm_icon == null)
                {
                    _img_live_rpm_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_rpm_icon);
                }
                return _img_live_rpm_icon;
            }
        }
        /// <summary>
        /// First of the live_view_all bitmaps. Each reads its own _6_live_view_all_ drawable and is
        /// decoded only when its property is read.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_coolant_temperature
        {
            get
            {
                if (_img_live_view_all_coolant_temperature == null)
                {
                    _img_live_view_all_coolant_temperature = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_coolant_temperature);
                }
                return _img_live_view_all_coolant_temperature;
            }
        }
        /// <summary>
        /// Description bitmap of the live_view_all set, cached after its first decode.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_description
        {
            get
            {
                if (_img_live_view_all_description == null)
                {
                    _img_live_view_all_description = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_description);
                }
                return _img_live_view_all_description;
            }
        }
        /// <summary>
        /// Engine hours bitmap from _6_live_view_all_engine_hours. The analytics footer engine
        /// hours bitmap is a different slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_engine_hours
        {
            get
            {
                if (_img_live_view_all_engine_hours == null)
                {
                    _img_live_view_all_engine_hours = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_engine_hours);
                }
                return _img_live_view_all_engine_hours;
            }
        }
        /// <summary>
        /// Frequency bitmap of the live_view_all set, loaded lazily.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_frequency
        {
            get
            {
                if (_img_live_view_all_frequency == null)
                {
                    _img_live_view_all_frequency = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_frequency);
                }
                return _img_live_view_all_frequency;
            }
        }
        /// <summary>
        /// GPS bitmap decoded from _6_live_view_all_gps on first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_gps
        {
            get
            {
                if (_img_live_view_all_gps == null)
                {
                    _img_live_view_all_gps = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_gps);
                }
                return _img_live_view_all_gps;
            }
        }
        /// <summary>
        /// Heading bitmap from _6_live_view_all_heading, held once decoded.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_heading
        {
            get
            {
                if (_img_live_view_all_heading == null)
                {
                    _img_live_view_all_heading = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_heading);
                }
                return _img_live_view_all_heading;
            }
        }
        /// <summary>
        /// Model bitmap of the live_view_all set, shared among callers after the first decode.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_model
        {
            get
            {
                if (_img_live_view_all_model == null)
                {
                    _img_live_view_all_model = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_model);
                }
                return _img_live_view_all_model;
            }
        }
        /// <summary>
        /// Odometer bitmap decoded from _6_live_view_all_odometer on demand.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_odometer
        {
            get
            {
                if (_img_live_view_all_odometer == null)
                {
                    _img_live_view_all_odometer = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_odometer);
                }
                return _img_live_view_all_odometer;
            }
        }
        /// <summary>
        /// Phase current bitmap of the live_view_all set, separate from the cell_live_generator
        /// phase current slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_phase_current
        {
            get
            {
                if (_img_live_view_all_phase_current == null)
                {
                    _img_live_view_all_phase_current = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_phase_current);
                }
                return _img_live_view_all_phase_current;
            }
        }
        /// <summary>
        /// Phase voltage bitmap from _6_live_view_all_phase_voltage, decoded once.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_phase_voltage
        {
            get
            {
                if (_img_live_view_all_phase_voltage == null)
                {
                    _img_live_view_all_phase_voltage = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_phase_voltage);
                }
                return _img_live_view_all_phase_voltage;
            }
        }
        /// <summary>
        /// Plate number bitmap, cached in _img_live_view_all_plate_number after its first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_plate_number
        {
            get
            {
                if (_img_live_view_all_plate_number == null)
                {
                    _img_live_view_all_plate_number = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_plate_number);
                }
                return _img_live_view_all_plate_number;
            }
        }
        /// <summary>
        /// Remarks bitmap of the live_view_all set, decoded lazily.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_remarks
        {
            get
            {
                if (_img_live_view_all_remarks == null)
                {
                    _img_live_view_all_remarks = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_remarks);
                }
                return _img_live_view_all_remarks;
            }
        }
        /// <summary>
        /// Signal bitmap from _6_live_view_all_signal, returned as the shared cached object.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_signal
        {
            get
            {
                if (_img_live_view_all_signal == null)
                {
                    _img_live_view_all_signal = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_signal);
                }
                return _img_live_view_all_signal;
            }
        }
        /// <summary>
        /// Working mode bitmap, the last of the live_view_all set, cached like the others.
        /// </summary>
        public static Android.Graphics.Bitmap img_live_view_all_working_mode
        {
            get
            {
                if (_img_live_view_all_working_mode == null)
                {
                    _img_live_view_all_working_mode = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_live_view_all_working_mode);
                }
                return _img_live_view_all_working_mode;
            }
        }
        /// <summary>
        /// Base load bitmap from _6_load. The green and red variants below each decode their own
        /// drawable.
        /// </summary>
        public static Android.Graphics.Bitmap img_load
        {
            get
            {
                if (_img_load == null)
                {
                    _img_load = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_load);
                }
                return _img_load;
            }
        }
        /// <summary>
        /// Green load bitmap from _6_load_green, decoded when first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_load_green
        {
            get
            {
                if (_img_load_green == null)
                {
                    _img_load_green = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_load_green);
                }
                return _img_load_green;
            }
        }
        /// <summary>
        /// Red load bitmap from _6_load_red. Once both colours have been read, two bitmaps stay
        /// cached.
        /// </summary>
        public static Android.Graphics.Bitmap img_load_red
        {
            get
            {
                if (_img_load_red == null)
                {
                    _img_load_red = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_load_red);
                }
                return _img_load_red;
            }
        }
        /// <summary>
        /// First of five location marker colours (grey, lightGreen, purple, red, yellow), each
        /// decoded and cached on its own.
        /// </summary>
        public static Android.Graphics.Bitmap img_location_marker_grey
        {
            get
            {
                if (_img_location_marker_grey == null)
                {
                    _img_location_marker_grey = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_location_marker_grey);
                }
                return _img_location_marker_grey;
            }
        }
        /// <summary>
        /// Light green location marker from _6_location_marker_lightGreen, decoded on demand.
        /// </summary>
        public static Android.Graphics.Bitmap img_location_marker_lightGreen
        {
            get
            {
                if (_img_location_marker_lightGreen == null)
                {
                    _img_location_marker_lightGreen = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_location_marker_lightGreen);
                }
                return _img_location_marker_lightGreen;
            }
        }
        /// <summary>
        /// Purple location marker, decoded on its first read and reused afterwards.
        /// </summary>
        public static Android.Graphics.Bitmap img_location_marker_purple
        {
            get
            {
                if (_img_location_marker_purple == null)
                {
                    _img_location_marker_purple = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_location_marker_purple);
                }
                return _img_location_marker_purple;
            }
        }
        /// <summary>
        /// Red location marker from _6_location_marker_red, cached thereafter.
        /// </summary>
        public static Android.Graphics.Bitmap img_location_marker_red
        {
            get
            {
                if (_img_location_marker_red == null)
                {
                    _img_location_marker_red = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_location_marker_red);
                }
                return _img_location_marker_red;
            }
        }
        /// <summary>
        /// Yellow location marker, the last of that colour set.
        /// </summary>
        public static Android.Graphics.Bitmap img_location_marker_yellow
        {
            get
            {
                if (_img_location_marker_yellow == null)
                {
                    _img_location_marker_yellow = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_location_marker_yellow);
                }
                return _img_location_marker_yellow;
            }
        }
        /// <summary>
        /// Lock bitmap for the live map from _6_lock_live_map. Its unlock partner sits near the end
        /// of the class in its own slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_lock_live_map
        {
            get
            {
                if (_img_lock_live_map == null)
                {
                    _img_lock_live_map = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_lock_live_map);
                }
                return _img_lock_live_map;
            }
        }
        /// <summary>
        /// Logout bitmap from _6_logout, decoded once on demand.
        /// </summary>
        public static Android.Graphics.Bitmap img_logout
        {
            get
            {
                if (_img_logout == null)
                {
                    _img_logout = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_logout);
                }
                return _img_logout;
            }
        }
        /// <summary>
        /// Logo watermark bitmap, separate from the other watermark slot earlier in the class.
        /// </summary>
        public static Android.Graphics.Bitmap img_logo_watermark
        {
            get
            {
                if (_img_logo_watermark == null)
                {
                    _img_logo_watermark = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_logo_watermark);
                }
                return _img_logo_watermark;
            }
        }
        /// <summary>
        /// Mobilized bitmap from _6_mobilized, the counterpart of img_immobilized.
        /// </summary>
        public static Android.Graphics.Bitmap img_mobilized
        {
            get
            {
                if (_img_mobilized == null)
                {
                    _img_mobilized = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_mobilized);
                }
                return _img_mobilized;
            }
        }
        /// <summary>
        /// Selected Analytics navbar bitmap. Each navbar entry has selected and unselected
        /// drawables held in separate fields, so switching tabs reads already cached bitmaps once
        /// both states have been shown.
        /// </summary>
        public static Android.Graphics.Bitmap img_navbar_Analytics_selected
        {
            get
            {
                if (_img_navbar_Analytics_selected == null)
                {
                    _img_navbar_Analytics_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_navbar_Analytics_selected);
                }
                return _img_navbar_Analytics_selected;
            }
        }
        /// <summary>
        /// Unselected Analytics navbar bitmap, decoded when first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_navbar_Analytics_unselected
        {
            get
            {
                if (_img_navbar_Analytics_unselected == null)
                {
                    _img_navbar_Analytics_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_navbar_Analytics_unselected);
                }
                return _img_navbar_Analytics_unselected;
            }
        }
        /// <summary>
        /// Selected Events navbar bitmap from _6_navbar_Events_selected.
        /// </summary>
        public static Android.Graphics.Bitmap img_navbar_Events_selected
        {
            get
            {
                if (_img_navbar_Events_selected == null)
                {
                    _img_navbar_Events_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_navbar_Events_selected);
                }
                return _img_navbar_Events_selected;
            }
        }
        /// <summary>
        /// Unselected Events navbar bitmap, cached after first use.
        /// </summary>
        public static Android.Graphics.Bitmap img_navbar_Events_unselected
        {
            get
            {
                if (_img_navbar_Events_unselected == null)
                {
                    _img_navbar_Events_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_navbar_Events_unselected);
                }
                return _img_navbar_Events_unselected;
            }
        }
        /// <summary>
        /// Selected Live navbar bitmap from _6_navbar_Live_selected.
        /// </summary>
        public static Android.Graphics.Bitmap img_navbar_Live_selected
        {
            get
            {
                if (_img_navbar_Live_selected == null)
                {
                    _img_navbar_Live_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_navbar_Live_selected);
                }
                return _img_navbar_Live_selected;
            }
        }
        /// <summary>
        /// Unselected Live navbar bitmap, decoded lazily.
        /// </summary>
        public static Android.Graphics.Bitmap img_navbar_Live_unselected
        {
            get
            {
                if (_img_navbar_Live_unselected == null)
                {
                    _img_navbar_Live_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_navbar_Live_unselected);
                }
                return _img_navbar_Live_unselected;
            }
        }
        /// <summary>
        /// Selected Maintenence navbar bitmap. The spelling matches its drawable id and must stay
        /// in step with it.
        /// </summary>
        public static Android.Graphics.Bitmap img_navbar_Maintenence_selected
        {
            get
            {
                if (_img_navbar_Maintenence_selected == null)
                {
                    _img_navbar_Maintenence_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_navbar_Maintenence_selected);
                }
                return _img_navbar_Maintenence_selected;
            }
        }
        /// <summary>
        /// Unselected Maintenence navbar bitmap, the last navbar slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_navbar_Maintenence_unselected
        {
            get
            {
                if (_img_navbar_Maintenence_unselected == null)
                {
                    _img_navbar_Maintenence_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_navbar_Maintenence_unselected);
                }
                return _img_navbar_Maintenence_unselected;
            }
        }
        /// <summary>
        /// Splash logo bitmap, decoded from its drawable on first read and kept while the class is
        /// loaded.
        /// </summary>
        public static Android.Graphics.Bitmap img_priralia_logo_splash
        {
            get
            {
                if (_img_priralia_logo_splash == null)
                {
                    _img_priralia_logo_splash = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_priralia_logo_splash);
                }
                return _img_priralia_logo_splash;
            }
        }
        /// <summary>
        /// Person bitmap from _6_person, decoded once.
        /// </summary>
        public static Android.Graphics.Bitmap img_person
        {
            get
            {
                if (_img_person == null)
                {
                    _img_person = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_person);
                }
                return _img_person;
            }
        }
        /// <summary>
        /// Phone bitmap from _6_phone, cached after its first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_phone
        {
            get
            {
                if (_img_phone == null)
                {
                    _img_phone = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_phone);
                }
                return _img_phone;
            }
        }
        /// <summary>
        /// Pointing hand bitmap, decoded lazily and shared.
        /// </summary>
        public static Android.Graphics.Bitmap img_pointing_hand
        {
            get
            {
                if (_img_pointing_hand == null)
                {
                    _img_pointing_hand = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_pointing_hand);
                }
                return _img_pointing_hand;
            }
        }
        /// <summary>
        /// Refresh bitmap for the live map from _6_refresh_live_map, loaded on demand.
        /// </summary>
        public static Android.Graphics.Bitmap img_refresh_live_map
        {
            get
            {
                if (_img_refresh_live_map == null)
                {
                    _img_refresh_live_map = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_refresh_live_map);
                }
                return _img_refresh_live_map;
            }
        }
        /// <summary>
        /// Right hand bitmap, the counterpart of img_left_hand, held in its own slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_right_hand
        {
            get
            {
                if (_img_right_hand == null)
                {
                    _img_right_hand = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_right_hand);
                }
                return _img_right_hand;
            }
        }
        /// <summary>
        /// Green RPM bitmap from _6_rpm_green. The red one below is decoded separately.
        /// </summary>
        public static Android.Graphics.Bitmap img_rpm_green
        {
            get
            {
                if (_img_rpm_green == null)
                {
                    _img_rpm_green = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_rpm_green);
                }
                return _img_rpm_green;
            }
        }
        /// <summary>
        /// Red RPM bitmap from _6_rpm_red, cached on first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_rpm_red
        {
            get
            {
                if (_img_rpm_red == null)
                {
                    _img_rpm_red = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_rpm_red);
                }
                return _img_rpm_red;
            }
        }
        /// <summary>
        /// No connection bitmap decoded from _6_sandwatch_no_connection. Its id spells sandwatch as
        /// one word, unlike the numbered sand_watch ids.
        /// </summary>
        public static Android.Graphics.Bitmap img_sandwatch_no_connection
        {
            get
            {
                if (_img_sandwatch_no_connection == null)
                {
                    _img_sandwatch_no_connection = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_sandwatch_no_connection);
                }
                return _img_sandwatch_no_connection;
            }
        }
        /// <summary>
        /// First of six numbered sand_watch bitmaps. Reading all six in turn decodes each once, and
        /// after that, cycling through them only reads fields.
        /// </summary>
        public static Android.Graphics.Bitmap img_sand_watch1
        {
            get
            {
                if (_img_sand_watch1 == null)
                {
                    _img_sand_watch1 = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_sand_watch1);
                }
                return _img_sand_watch1;
            }
        }
        /// <summary>
        /// Second numbered sand_watch bitmap, from _6_sand_watch2.
        /// </summary>
        public static Android.Graphics.Bitmap img_sand_watch2
        {
            get
            {
                if (_img_sand_watch2 == null)
                {
                    _img_sand_watch2 = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_sand_watch2);
                }
                return _img_sand_watch2;
            }
        }
        /// <summary>
        /// Third numbered sand_watch bitmap, decoded when first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_sand_watch3
        {
            get
            {
                if (_img_sand_watch3 == null)
                {
                    _img_sand_watch3 = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_sand_watch3);
                }
                return _img_sand_watch3;
            }
        }
        /// <summary>
        /// Fourth numbered sand_watch bitmap, cached in _img_sand_watch4.
        /// </summary>
        public static Android.Graphics.Bitmap img_sand_watch4
        {
            get
            {
                if (_img_sand_watch4 == null)
                {
                    _img_sand_watch4 = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_sand_watch4);
                }
                return _img_sand_watch4;
            }
        }
        /// <summary>
        /// Fifth numbered sand_watch bitmap from _6_sand_watch5.
        /// </summary>
        public static Android.Graphics.Bitmap img_sand_watch5
        {
            get
            {
                if (_img_sand_watch5 == null)
                {
                    _img_sand_watch5 = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_sand_watch5);
                }
                return _img_sand_watch5;
            }
        }
        /// <summary>
        /// Sixth and last numbered sand_watch bitmap, held like the other five.
        /// </summary>
        public static Android.Graphics.Bitmap img_sand_watch6
        {
            get
            {
                if (_img_sand_watch6 == null)
                {
                    _img_sand_watch6 = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_sand_watch6);
                }
                return _img_sand_watch6;
            }
        }
        /// <summary>
        /// Search alert icon from _6_search_alert_icon, decoded once.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_alert_icon
        {
            get
            {
                if (_img_search_alert_icon == null)
                {
                    _img_search_alert_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_alert_icon);
                }
                return _img_search_alert_icon;
            }
        }
        /// <summary>
        /// Search battery icon, loaded on first read and shared.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_battery_icon
        {
            get
            {
                if (_img_search_battery_icon == null)
                {
                    _img_search_battery_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_battery_icon);
                }
                return _img_search_battery_icon;
            }
        }
        /// <summary>
        /// Search disconnected icon, separate from img_search_filters_disconnected.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_disconnected_icon
        {
            get
            {
                if (_img_search_disconnected_icon == null)
                {
                    _img_search_disconnected_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_disconnected_icon);
                }
                return _img_search_disconnected_icon;
            }
        }
        /// <summary>
        /// Active search filter bitmap. Its selected and unselected forms below are separate
        /// drawables and slots.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_filters_active
        {
            get
            {
                if (_img_search_filters_active == null)
                {
                    _img_search_filters_active = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_filters_active);
                }
                return _img_search_filters_active;
            }
        }
        /// <summary>
        /// Selected form of the active search filter, decoded from
        /// _6_search_filters_active_selected on demand.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_filters_active_selected
        {
            get
            {
                if (_img_search_filters_active_selected == null)
                {
                    _img_search_filters_active_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_filters_active_selected);
                }
                return _img_search_filters_active_selected;
            }
        }
        /// <summary>
        /// Unselected form of the active search filter, cached after its first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_filters_active_unselected
        {
            get
            {
                if (_img_search_filters_active_unselected == null)
                {
                    _img_search_filters_active_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_filters_active_unselected);
                }
                return _img_search_filters_active_unselected;
            }
        }
        /// <summary>
        /// Selected alarm filter bitmap. The alarm filter has only selected and unselected forms,
        /// with no plain one.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_filters_alarm_selected
        {
            get
            {
                if (_img_search_filters_alarm_selected == null)
                {
                    _img_search_filters_alarm_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_filters_alarm_selected);
                }
                return _img_search_filters_alarm_selected;
            }
        }
        /// <summary>
        /// Unselected alarm filter bitmap from _6_search_filters_alarm_unselected.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_filters_alarm_unselected
        {
            get
            {
                if (_img_search_filters_alarm_unselected == null)
                {
                    _img_search_filters_alarm_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_filters_alarm_unselected);
                }
                return _img_search_filters_alarm_unselected;
            }
        }
        /// <summary>
        /// Disconnected search filter bitmap. It has no selected or unselected forms.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_filters_disconnected
        {
            get
            {
                if (_img_search_filters_disconnected == null)
                {
                    _img_search_filters_disconnected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_filters_disconnected);
                }
                return _img_search_filters_disconnected;
            }
        }
        /// <summary>
        /// Off search filter bitmap. Its selected and unselected forms follow as separate slots.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_filters_off
        {
            get
            {
                if (_img_search_filters_off == null)
                {
                    _img_search_filters_off = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_filters_off);
                }
                return _img_search_filters_off;
            }
        }
        /// <summary>
        /// Selected off filter bitmap, decoded when first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_filters_off_selected
        {
            get
            {
                if (_img_search_filters_off_selected == null)
                {
                    _img_search_filters_off_selected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_filters_off_selected);
                }
                return _img_search_filters_off_selected;
            }
        }
        /// <summary>
        /// Unselected off filter bitmap from _6_search_filters_off_unselected.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_filters_off_unselected
        {
            get
            {
                if (_img_search_filters_off_unselected == null)
                {
                    _img_search_filters_off_unselected = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_filters_off_unselected);
                }
                return _img_search_filters_off_unselected;
            }
        }
        /// <summary>
        /// Search fleet alarm icon, separate from the alarm filter bitmaps above.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_fleet_alarm_icon
        {
            get
            {
                if (_img_search_fleet_alarm_icon == null)
                {
                    _img_search_fleet_alarm_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_fleet_alarm_icon);
                }
                return _img_search_fleet_alarm_icon;
            }
        }
        /// <summary>
        /// Search fuel icon from _6_search_fuel_icon, decoded once.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_fuel_icon
        {
            get
            {
                if (_img_search_fuel_icon == null)
                {
                    _img_search_fuel_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_fuel_icon);
                }
                return _img_search_fuel_icon;
            }
        }
        /// <summary>
        /// Search load icon, cached after its first decode.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_load_icon
        {
            get
            {
                if (_img_search_load_icon == null)
                {
                    _img_search_load_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_load_icon);
                }
                return _img_search_load_icon;
            }
        }
        /// <summary>
        /// Search off icon. The on icon below is decoded into its own slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_off_icon
        {
            get
            {
                if (_img_search_off_icon == null)
                {
                    _img_search_off_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_off_icon);
                }
                return _img_search_off_icon;
            }
        }
        /// <summary>
        /// Search on icon from _6_search_on_icon, loaded on demand.
        /// </summary>
        public static Android.Graphics.Bitmap img_search_on_icon
        {
            get
            {
                if (_img_search_on_icon == null)
                {
                    _img_search_on_icon = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_search_on_icon);
                }
                return _img_search_on_icon;
            }
        }
        /// <summary>
        /// Settings bitmap from _6_settings, decoded once and shared.
        /// </summary>
        public static Android.Graphics.Bitmap img_settings
        {
            get
            {
                if (_img_settings == null)
                {
                    _img_settings = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_settings);
                }
                return _img_settings;
            }
        }
        /// <summary>
        /// Map view bitmap from _6_show_on_map. The satellite one below is a separate slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_show_on_map
        {
            get
            {
                if (_img_show_on_map == null)
                {
                    _img_show_on_map = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_show_on_map);
                }
                return _img_show_on_map;
            }
        }
        /// <summary>
        /// Satellite view bitmap from _6_show_on_sat, cached on first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_show_on_sat
        {
            get
            {
                if (_img_show_on_sat == null)
                {
                    _img_show_on_sat = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_show_on_sat);
                }
                return _img_show_on_sat;
            }
        }
        /// <summary>
        /// Green temperature bitmap from _6_temp_green. The red one below decodes separately.
        /// </summary>
        public static Android.Graphics.Bitmap img_temp_green
        {
            get
            {
                if (_img_temp_green == null)
                {
                    _img_temp_green = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_temp_green);
                }
                return _img_temp_green;
            }
        }
        /// <summary>
        /// Red temperature bitmap from _6_temp_red, held after its first decode.
        /// </summary>
        public static Android.Graphics.Bitmap img_temp_red
        {
            get
            {
                if (_img_temp_red == null)
                {
                    _img_temp_red = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_temp_red);
                }
                return _img_temp_red;
            }
        }
        /// <summary>
        /// Three dots bitmap, decoded lazily from _6_three_dots.
        /// </summary>
        public static Android.Graphics.Bitmap img_three_dots
        {
            get
            {
                if (_img_three_dots == null)
                {
                    _img_three_dots = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_three_dots);
                }
                return _img_three_dots;
            }
        }
        /// <summary>
        /// Time span bitmap from _6_time_span, cached after first use.
        /// </summary>
        public static Android.Graphics.Bitmap img_time_span
        {
            get
            {
                if (_img_time_span == null)
                {
                    _img_time_span = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_time_span);
                }
                return _img_time_span;
            }
        }
        /// <summary>
        /// Trips headline bitmap, separate from img_cellMap_trips_icon.
        /// </summary>
        public static Android.Graphics.Bitmap img_trips_headline
        {
            get
            {
                if (_img_trips_headline == null)
                {
                    _img_trips_headline = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_trips_headline);
                }
                return _img_trips_headline;
            }
        }
        /// <summary>
        /// First of the unit_icon colour bitmaps. Each colour and the regular icon decode into
        /// their own fields.
        /// </summary>
        public static Android.Graphics.Bitmap img_unit_icon_grey
        {
            get
            {
                if (_img_unit_icon_grey == null)
                {
                    _img_unit_icon_grey = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_unit_icon_grey);
                }
                return _img_unit_icon_grey;
            }
        }
        /// <summary>
        /// Light green unit icon from _6_unit_icon_lightGreen, decoded when first read.
        /// </summary>
        public static Android.Graphics.Bitmap img_unit_icon_lightGreen
        {
            get
            {
                if (_img_unit_icon_lightGreen == null)
                {
                    _img_unit_icon_lightGreen = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_unit_icon_lightGreen);
                }
                return _img_unit_icon_lightGreen;
            }
        }
        /// <summary>
        /// Purple unit icon, cached after its first decode.
        /// </summary>
        public static Android.Graphics.Bitmap img_unit_icon_purple
        {
            get
            {
                if (_img_unit_icon_purple == null)
                {
                    _img_unit_icon_purple = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_unit_icon_purple);
                }
                return _img_unit_icon_purple;
            }
        }
        /// <summary>
        /// Red unit icon from _6_unit_icon_red, decoded once.
        /// </summary>
        public static Android.Graphics.Bitmap img_unit_icon_red
        {
            get
            {
                if (_img_unit_icon_red == null)
                {
                    _img_unit_icon_red = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_unit_icon_red);
                }
                return _img_unit_icon_red;
            }
        }
        /// <summary>
        /// Regular unit icon, the uncoloured member of the unit_icon set.
        /// </summary>
        public static Android.Graphics.Bitmap img_unit_icon_regular
        {
            get
            {
                if (_img_unit_icon_regular == null)
                {
                    _img_unit_icon_regular = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_unit_icon_regular);
                }
                return _img_unit_icon_regular;
            }
        }
        /// <summary>
        /// Yellow unit icon from _6_unit_icon_yellow, the last colour of that set.
        /// </summary>
        public static Android.Graphics.Bitmap img_unit_icon_yellow
        {
            get
            {
                if (_img_unit_icon_yellow == null)
                {
                    _img_unit_icon_yellow = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_unit_icon_yellow);
                }
                return _img_unit_icon_yellow;
            }
        }
        /// <summary>
        /// Unlock bitmap for the live map, the partner of img_lock_live_map, in its own slot.
        /// </summary>
        public static Android.Graphics.Bitmap img_unlock_live_map
        {
            get
            {
                if (_img_unlock_live_map == null)
                {
                    _img_unlock_live_map = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_unlock_live_map);
                }
                return _img_unlock_live_map;
            }
        }
        /// <summary>
        /// Decodes _6_X into the last slot of the class. Like the others, it returns null to the
        /// caller if the decode yields null, and it retries on the next read.
        /// </summary>
        public static Android.Graphics.Bitmap img_X
        {
            get
            {
                if (_img_X == null)
                {
                    _img_X = Android.Graphics.BitmapFactory.DecodeResource(clsApplication.AppContext.Resources, zenroVia.Resource.Drawable._6_X);
                }
                return _img_X;
            }
        }
    }
}
