#pragma warning disable 1591

namespace zenroVia {
	
	
	public partial class Resource {
		
		public class Animation {
			
			// aapt resource value: 0x7f010000
			public const int slide_in_down_2 = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int slide_in_up = 2130771969;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Animator {
			
			// aapt resource value: 0x7f020000
			public const int slide_in_up = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int slide_out_down = 2130837505;
			
			static Animator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator() {
			}
		}
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f090000
			public const int abc_config_activityDefaultDur = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int abc_config_activityShortDur = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int app_bar_elevation_anim_duration = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int bottom_sheet_slide_duration = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int cancel_button_image_alpha = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int config_tooltipAnimTime = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int design_snackbar_text_max_lines = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int design_tab_indicator_anim_duration_ms = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int google_play_services_version = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int hide_password_duration = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int mtrl_btn_anim_delay_ms = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int mtrl_btn_anim_duration_ms = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int mtrl_chip_anim_duration = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int show_password_duration = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int slide_animation_duration = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int status_bar_notification_info_maxnum = 2131296272;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			
			// aapt resource value: 0x7f0a0000
			public const int mtrl_fast_out_linear_in = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int mtrl_fast_out_slow_in = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int mtrl_linear = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int mtrl_linear_out_slow_in = 2131361795;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_title_item = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_up_container = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_menu_item_layout = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_menu_layout = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_action_mode_bar = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_action_mode_close_item_material = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_activity_chooser_view = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_alert_dialog_material = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_alert_dialog_title_material = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_cascading_menu_item_layout = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_dialog_title_material = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int abc_expanded_menu_layout = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int abc_list_menu_item_checkbox = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int abc_list_menu_item_icon = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int abc_list_menu_item_layout = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int abc_list_menu_item_radio = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int abc_popup_menu_header_item_layout = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int abc_popup_menu_item_layout = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int abc_screen_content_include = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int abc_screen_simple = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int abc_screen_simple_overlay_action_mode = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int abc_screen_toolbar = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int abc_search_dropdown_item_icons_2line = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int abc_search_view = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int abc_select_dialog_material = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int abc_tooltip = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int browser_actions_context_menu_page = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int browser_actions_context_menu_row = 2131427357;
			
			// aapt resource value: 0x7f0b0067
			public const int cell_unit_name_view = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int cell_view_all = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int cell_view_all_collapsed = 2131427433;
			
			// aapt resource value: 0x7f0b001e
			public const int cellAlert = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int cellFleet = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int cellGeneratorAlarm = 2131427360;
			
			// aapt resource value: 0x7f0b006a
			public const int cellGeneratorAlerm = 2131427434;
			
			// aapt resource value: 0x7f0b0021
			public const int cellGroup = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int cellHint = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int cellListHeader = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int cellLiveGauges = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int cellLiveGenerator = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int cellLiveNoData = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int cellLoading = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int cellMap = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int cellMapTrip = 2131427369;
			
			// aapt resource value: 0x7f0b006b
			public const int cellSearchFleet = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int cellSearchGroup = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int cellSearchUnit = 2131427437;
			
			// aapt resource value: 0x7f0b002a
			public const int cellUnitName = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int cellUnitSearch = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int cellViewAll = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int cellViewAllCollapsed = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int CounterControl = 2131427374;
			
			// aapt resource value: 0x7f0b002f
			public const int ctrlLineGraph = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int design_bottom_navigation_item = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int design_bottom_sheet_dialog = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int design_layout_snackbar = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int design_layout_snackbar_include = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int design_layout_tab_icon = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int design_layout_tab_text = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int design_menu_item_action_area = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int design_navigation_item = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int design_navigation_item_header = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int design_navigation_item_separator = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int design_navigation_item_subheader = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int design_navigation_menu = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int design_navigation_menu_item = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int design_text_input_password_icon = 2131427389;
			
			// aapt resource value: 0x7f0b006e
			public const int frgAccountFuctionsAnalytics = 2131427438;
			
			// aapt resource value: 0x7f0b003e
			public const int frgAnalytics = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int frgAssetEvents = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int frgGeneratorActions = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int frgLiveMap = 2131427393;
			
			// aapt resource value: 0x7f0b0042
			public const int frgWelcomeAnalytics = 2131427394;
			
			// aapt resource value: 0x7f0b006f
			public const int liveCellAdapter = 2131427439;
			
			// aapt resource value: 0x7f0b0043
			public const int mtrl_layout_snackbar = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int mtrl_layout_snackbar_include = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int notification_action = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int notification_action_tombstone = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int notification_media_action = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int notification_media_cancel_action = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int notification_template_big_media = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int notification_template_big_media_custom = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int notification_template_big_media_narrow = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int notification_template_big_media_narrow_custom = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int notification_template_custom_big = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int notification_template_icon_group = 2131427406;
			
			// aapt resource value: 0x7f0b004f
			public const int notification_template_lines_media = 2131427407;
			
			// aapt resource value: 0x7f0b0050
			public const int notification_template_media = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int notification_template_media_custom = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int notification_template_part_chronometer = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int notification_template_part_time = 2131427411;
			
			// aapt resource value: 0x7f0b0054
			public const int select_dialog_item_material = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int select_dialog_multichoice_material = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int select_dialog_singlechoice_material = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int SimpleListAdapter = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int support_simple_spinner_dropdown_item = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int toolbar = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int viewAccountOk = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int viewAccountSettings = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int viewForceUpgrade = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int viewList = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int viewLogin = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int viewMainFrame = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int viewPermissions = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int viewPopup = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int viewSearch = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int viewSearchListItem = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int viewSearchListItem_extended = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int viewSplash = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int viewTempLogin = 2131427430;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f0c0000
			public const int Icon = 2131492864;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f0d0004
			public const int abc_action_bar_home_description = 2131558404;

			// aapt resource value: 0x7f0d0005
			public const int abc_action_bar_up_description = 2131558405;

			// aapt resource value: 0x7f0d0006
			public const int abc_action_menu_overflow_description = 2131558406;

			// aapt resource value: 0x7f0d0007
			public const int abc_action_mode_done = 2131558407;

			// aapt resource value: 0x7f0d0009
			public const int abc_activitychooserview_choose_application = 2131558409;

			// aapt resource value: 0x7f0d0008
			public const int abc_activity_chooser_view_see_all = 2131558408;

			// aapt resource value: 0x7f0d000a
			public const int abc_capital_off = 2131558410;

			// aapt resource value: 0x7f0d000b
			public const int abc_capital_on = 2131558411;

			// aapt resource value: 0x7f0d000c
			public const int abc_font_family_body_1_material = 2131558412;

			// aapt resource value: 0x7f0d000d
			public const int abc_font_family_body_2_material = 2131558413;

			// aapt resource value: 0x7f0d000e
			public const int abc_font_family_button_material = 2131558414;

			// aapt resource value: 0x7f0d000f
			public const int abc_font_family_caption_material = 2131558415;

			// aapt resource value: 0x7f0d0010
			public const int abc_font_family_display_1_material = 2131558416;

			// aapt resource value: 0x7f0d0011
			public const int abc_font_family_display_2_material = 2131558417;

			// aapt resource value: 0x7f0d0012
			public const int abc_font_family_display_3_material = 2131558418;

			// aapt resource value: 0x7f0d0013
			public const int abc_font_family_display_4_material = 2131558419;

			// aapt resource value: 0x7f0d0014
			public const int abc_font_family_headline_material = 2131558420;

			// aapt resource value: 0x7f0d0015
			public const int abc_font_family_menu_material = 2131558421;

			// aapt resource value: 0x7f0d0016
			public const int abc_font_family_subhead_material = 2131558422;

			// aapt resource value: 0x7f0d0017
			public const int abc_font_family_title_material = 2131558423;

			// aapt resource value: 0x7f0d0018
			public const int abc_menu_alt_shortcut_label = 2131558424;

			// aapt resource value: 0x7f0d0019
			public const int abc_menu_ctrl_shortcut_label = 2131558425;

			// aapt resource value: 0x7f0d001a
			public const int abc_menu_delete_shortcut_label = 2131558426;

			// aapt resource value: 0x7f0d001b
			public const int abc_menu_enter_shortcut_label = 2131558427;

			// aapt resource value: 0x7f0d001c
			public const int abc_menu_function_shortcut_label = 2131558428;

			// aapt resource value: 0x7f0d001d
			public const int abc_menu_meta_shortcut_label = 2131558429;

			// aapt resource value: 0x7f0d001e
			public const int abc_menu_shift_shortcut_label = 2131558430;

			// aapt resource value: 0x7f0d001f
			public const int abc_menu_space_shortcut_label = 2131558431;

			// aapt resource value: 0x7f0d0020
			public const int abc_menu_sym_shortcut_label = 2131558432;

			// aapt resource value: 0x7f0d0021
			public const int abc_prepend_shortcut_label = 2131558433;

			// aapt resource value: 0x7f0d0023
			public const int abc_searchview_description_clear = 2131558435;

			// aapt resource value: 0x7f0d0024
			public const int abc_searchview_description_query = 2131558436;

			// aapt resource value: 0x7f0d0025
			public const int abc_searchview_description_search = 2131558437;

			// aapt resource value: 0x7f0d0026
			public const int abc_searchview_description_submit = 2131558438;

			// aapt resource value: 0x7f0d0027
			public const int abc_searchview_description_voice = 2131558439;

			// aapt resource value: 0x7f0d0022
			public const int abc_search_hint = 2131558434;

			// aapt resource value: 0x7f0d0028
			public const int abc_shareactionprovider_share_with = 2131558440;

			// aapt resource value: 0x7f0d0029
			public const int abc_shareactionprovider_share_with_application = 2131558441;

			// aapt resource value: 0x7f0d002a
			public const int abc_toolbar_collapse_description = 2131558442;

			// aapt resource value: 0x7f0d002b
			public const int accountSettingsHint = 2131558443;

			// aapt resource value: 0x7f0d002d
			public const int appbar_scrolling_view_behavior = 2131558445;

			// aapt resource value: 0x7f0d0000
			public const int ApplicationName = 2131558400;

			// aapt resource value: 0x7f0d002c
			public const int app_name = 2131558444;

			// aapt resource value: 0x7f0d002e
			public const int autoLogin = 2131558446;

			// aapt resource value: 0x7f0d002f
			public const int bottom_sheet_behavior = 2131558447;

			// aapt resource value: 0x7f0d00b1
			public const int cellGeneratorAlerm_2 = 2131558577;

			// aapt resource value: 0x7f0d0030
			public const int character_counter_content_description = 2131558448;

			// aapt resource value: 0x7f0d0031
			public const int character_counter_pattern = 2131558449;

			// aapt resource value: 0x7f0d00b2
			public const int close_app_message = 2131558578;

			// aapt resource value: 0x7f0d00b3
			public const int closing_app_message = 2131558579;

			// aapt resource value: 0x7f0d00b4
			public const int closing_app_no = 2131558580;

			// aapt resource value: 0x7f0d00b5
			public const int closing_app_yes = 2131558581;

			// aapt resource value: 0x7f0d0032
			public const int common_google_play_services_enable_button = 2131558450;

			// aapt resource value: 0x7f0d0033
			public const int common_google_play_services_enable_text = 2131558451;

			// aapt resource value: 0x7f0d0034
			public const int common_google_play_services_enable_title = 2131558452;

			// aapt resource value: 0x7f0d0035
			public const int common_google_play_services_install_button = 2131558453;

			// aapt resource value: 0x7f0d0036
			public const int common_google_play_services_install_text = 2131558454;

			// aapt resource value: 0x7f0d0037
			public const int common_google_play_services_install_title = 2131558455;

			// aapt resource value: 0x7f0d0038
			public const int common_google_play_services_notification_ticker = 2131558456;

			// aapt resource value: 0x7f0d0039
			public const int common_google_play_services_unknown_issue = 2131558457;

			// aapt resource value: 0x7f0d003a
			public const int common_google_play_services_unsupported_text = 2131558458;

			// aapt resource value: 0x7f0d003b
			public const int common_google_play_services_update_button = 2131558459;

			// aapt resource value: 0x7f0d003c
			public const int common_google_play_services_update_text = 2131558460;

			// aapt resource value: 0x7f0d003d
			public const int common_google_play_services_update_title = 2131558461;

			// aapt resource value: 0x7f0d003e
			public const int common_google_play_services_updating_text = 2131558462;

			// aapt resource value: 0x7f0d003f
			public const int common_google_play_services_wear_update_text = 2131558463;

			// aapt resource value: 0x7f0d0040
			public const int common_open_on_phone = 2131558464;

			// aapt resource value: 0x7f0d0041
			public const int common_signin_button_text = 2131558465;

			// aapt resource value: 0x7f0d0042
			public const int common_signin_button_text_long = 2131558466;

			// aapt resource value: 0x7f0d00b6
			public const int disconnected = 2131558582;

			// aapt resource value: 0x7f0d0043
			public const int fab_transformation_scrim_behavior = 2131558467;

			// aapt resource value: 0x7f0d0044
			public const int fab_transformation_sheet_behavior = 2131558468;

			// aapt resource value: 0x7f0d00b7
			public const int frgApp_52 = 2131558583;

			// aapt resource value: 0x7f0d00b8
			public const int frgAssetEvents_00 = 2131558584;

			// aapt resource value: 0x7f0d00b9
			public const int fuel = 2131558585;

			// aapt resource value: 0x7f0d00ba
			public const int generatorActionErrorMessage = 2131558586;

			// aapt resource value: 0x7f0d00bb
			public const int generatorActionSuccefulMessage = 2131558587;

			// aapt resource value: 0x7f0d0001
			public const int Hello = 2131558401;

			// aapt resource value: 0x7f0d0045
			public const int hide_bottom_view_on_scroll_behavior = 2131558469;

			// aapt resource value: 0x7f0d00bc
			public const int hour = 2131558588;

			// aapt resource value: 0x7f0d00bd
			public const int ignitionOff_parking = 2131558589;

			// aapt resource value: 0x7f0d00be
			public const int ignitionOn_driving = 2131558590;

			// aapt resource value: 0x7f0d0046
			public const int language = 2131558470;

			// aapt resource value: 0x7f0d0047
			public const int login = 2131558471;

			// aapt resource value: 0x7f0d00bf
			public const int logout_dialog_title = 2131558591;

			// aapt resource value: 0x7f0d00c0
			public const int logout_option_yes = 2131558592;

			// aapt resource value: 0x7f0d00c1
			public const int logout_screen_message = 2131558593;

			// aapt resource value: 0x7f0d0048
			public const int mtrl_chip_close_icon_content_description = 2131558472;

			// aapt resource value: 0x7f0d0049
			public const int next = 2131558473;

			// aapt resource value: 0x7f0d00c2
			public const int no = 2131558594;

			// aapt resource value: 0x7f0d0002
			public const int Organization = 2131558402;

			// aapt resource value: 0x7f0d004a
			public const int organizationHint = 2131558474;

			// aapt resource value: 0x7f0d0003
			public const int Password = 2131558403;

			// aapt resource value: 0x7f0d00c3
			public const int password_expired_button = 2131558595;

			// aapt resource value: 0x7f0d00c4
			public const int password_expired_message_1 = 2131558596;

			// aapt resource value: 0x7f0d00c5
			public const int password_expired_message_2 = 2131558597;

			// aapt resource value: 0x7f0d004b
			public const int passwordHint = 2131558475;

			// aapt resource value: 0x7f0d004c
			public const int password_toggle_content_description = 2131558476;

			// aapt resource value: 0x7f0d004d
			public const int path_password_eye = 2131558477;

			// aapt resource value: 0x7f0d004e
			public const int path_password_eye_mask_strike_through = 2131558478;

			// aapt resource value: 0x7f0d004f
			public const int path_password_eye_mask_visible = 2131558479;

			// aapt resource value: 0x7f0d0050
			public const int path_password_strike_through = 2131558480;

			// aapt resource value: 0x7f0d00c6
			public const int percentage = 2131558598;

			// aapt resource value: 0x7f0d0051
			public const int provider = 2131558481;

			// aapt resource value: 0x7f0d0052
			public const int providerHint = 2131558482;

			// aapt resource value: 0x7f0d0053
			public const int search_menu_title = 2131558483;

			// aapt resource value: 0x7f0d00c7
			public const int showGeneretorActionMessage = 2131558599;

			// aapt resource value: 0x7f0d0054
			public const int status_bar_notification_info_overflow = 2131558484;

			// aapt resource value: 0x7f0d0055
			public const int str_dialog_logout = 2131558485;

			// aapt resource value: 0x7f0d0056
			public const int str_dialog_no = 2131558486;

			// aapt resource value: 0x7f0d0057
			public const int str_dialog_quit = 2131558487;

			// aapt resource value: 0x7f0d0058
			public const int str_dialog_yes = 2131558488;

			// aapt resource value: 0x7f0d005a
			public const int str_frgAnalytics_comingSoonCommercial = 2131558490;

			// aapt resource value: 0x7f0d005b
			public const int str_frgAnalytics_comingSoonHeader = 2131558491;

			// aapt resource value: 0x7f0d005c
			public const int str_frgAnalytics_footer_fifthText1 = 2131558492;

			// aapt resource value: 0x7f0d005d
			public const int str_frgAnalytics_footer_fifthText2 = 2131558493;

			// aapt resource value: 0x7f0d005e
			public const int str_frgAnalytics_footer_firstText1 = 2131558494;

			// aapt resource value: 0x7f0d005f
			public const int str_frgAnalytics_footer_fourthText1 = 2131558495;

			// aapt resource value: 0x7f0d0060
			public const int str_frgAnalytics_footer_fourthText2 = 2131558496;

			// aapt resource value: 0x7f0d0061
			public const int str_frgAnalytics_footer_secondText1 = 2131558497;

			// aapt resource value: 0x7f0d0062
			public const int str_frgAnalytics_footer_secondText2 = 2131558498;

			// aapt resource value: 0x7f0d0063
			public const int str_frgAnalytics_footer_thirdText1 = 2131558499;

			// aapt resource value: 0x7f0d0064
			public const int str_frgAnalytics_footer_thirdText2 = 2131558500;

			// aapt resource value: 0x7f0d0065
			public const int str_frgAnalytics_gauges_rightText = 2131558501;

			// aapt resource value: 0x7f0d0066
			public const int str_frgAnalytics_gauges_topText = 2131558502;

			// aapt resource value: 0x7f0d0067
			public const int str_frgAnalytics_txtExpected = 2131558503;

			// aapt resource value: 0x7f0d0068
			public const int str_frgAnalytics_txtSaved = 2131558504;

			// aapt resource value: 0x7f0d0059
			public const int str_frgAnalytics__gauges_leftText = 2131558489;

			// aapt resource value: 0x7f0d0069
			public const int str_frgAssetEvents_latestAlerts = 2131558505;

			// aapt resource value: 0x7f0d006a
			public const int str_frgGeneratorActions_actionFailed = 2131558506;

			// aapt resource value: 0x7f0d006b
			public const int str_frgGeneratorActions_actionSent = 2131558507;

			// aapt resource value: 0x7f0d006c
			public const int str_frgGeneratorActions_areYouSure = 2131558508;

			// aapt resource value: 0x7f0d006d
			public const int str_frgGeneratorActions_txtAlertsReset = 2131558509;

			// aapt resource value: 0x7f0d006e
			public const int str_frgGeneratorActions_txtControlTitle = 2131558510;

			// aapt resource value: 0x7f0d006f
			public const int str_frgGeneratorActions_txtModeAuto = 2131558511;

			// aapt resource value: 0x7f0d0070
			public const int str_frgGeneratorActions_txtModeManual = 2131558512;

			// aapt resource value: 0x7f0d0071
			public const int str_frgGeneratorActions_txtModeStop = 2131558513;

			// aapt resource value: 0x7f0d0072
			public const int str_frgGeneratorActions_txtModeTitle = 2131558514;

			// aapt resource value: 0x7f0d0073
			public const int str_frgLiveMap_description = 2131558515;

			// aapt resource value: 0x7f0d0074
			public const int str_frgLiveMap_distance = 2131558516;

			// aapt resource value: 0x7f0d0075
			public const int str_frgLiveMap_engineHours = 2131558517;

			// aapt resource value: 0x7f0d0076
			public const int str_frgLiveMap_gps = 2131558518;

			// aapt resource value: 0x7f0d0077
			public const int str_frgLiveMap_heading = 2131558519;

			// aapt resource value: 0x7f0d0078
			public const int str_frgLiveMap_latestTrips = 2131558520;

			// aapt resource value: 0x7f0d0079
			public const int str_frgLiveMap_model = 2131558521;

			// aapt resource value: 0x7f0d007a
			public const int str_frgLiveMap_noTrips = 2131558522;

			// aapt resource value: 0x7f0d007b
			public const int str_frgLiveMap_plateNumber = 2131558523;

			// aapt resource value: 0x7f0d007c
			public const int str_frgLiveMap_remarks = 2131558524;

			// aapt resource value: 0x7f0d007d
			public const int str_frgLiveMap_showAll = 2131558525;

			// aapt resource value: 0x7f0d007e
			public const int str_frgLiveMap_showLess = 2131558526;

			// aapt resource value: 0x7f0d007f
			public const int str_frgLiveMap_signal = 2131558527;

			// aapt resource value: 0x7f0d0080
			public const int str_frgLiveMap_time = 2131558528;

			// aapt resource value: 0x7f0d0081
			public const int str_frgWelcomeAnalytics_awesome = 2131558529;

			// aapt resource value: 0x7f0d0082
			public const int str_frgWelcomeAnalytics_greetings = 2131558530;

			// aapt resource value: 0x7f0d0083
			public const int str_frgWelcomeAnalytics_needsImprovement = 2131558531;

			// aapt resource value: 0x7f0d0084
			public const int str_frgWelcomeAnalytics_reallyPoor = 2131558532;

			// aapt resource value: 0x7f0d0085
			public const int str_frgWelcomeAnalytics_totalScore = 2131558533;

			// aapt resource value: 0x7f0d0086
			public const int str_frgWelcomeAnalytics_veryGood = 2131558534;

			// aapt resource value: 0x7f0d0087
			public const int str_status_alarm = 2131558535;

			// aapt resource value: 0x7f0d0088
			public const int str_status_disconnected = 2131558536;

			// aapt resource value: 0x7f0d0089
			public const int str_status_idle = 2131558537;

			// aapt resource value: 0x7f0d008a
			public const int str_status_moving = 2131558538;

			// aapt resource value: 0x7f0d008b
			public const int str_status_noAlarms = 2131558539;

			// aapt resource value: 0x7f0d008c
			public const int str_status_off = 2131558540;

			// aapt resource value: 0x7f0d008d
			public const int str_status_on = 2131558541;

			// aapt resource value: 0x7f0d008e
			public const int str_status_stop = 2131558542;

			// aapt resource value: 0x7f0d008f
			public const int str_units_hours = 2131558543;

			// aapt resource value: 0x7f0d0090
			public const int str_units_km = 2131558544;

			// aapt resource value: 0x7f0d0091
			public const int str_units_kmh = 2131558545;

			// aapt resource value: 0x7f0d0092
			public const int str_units_liter = 2131558546;

			// aapt resource value: 0x7f0d0093
			public const int str_units_minutes = 2131558547;

			// aapt resource value: 0x7f0d0094
			public const int str_units_percent = 2131558548;

			// aapt resource value: 0x7f0d0095
			public const int str_units_rpm = 2131558549;

			// aapt resource value: 0x7f0d0096
			public const int str_units_timeAm = 2131558550;

			// aapt resource value: 0x7f0d0097
			public const int str_units_timePm = 2131558551;

			// aapt resource value: 0x7f0d0098
			public const int str_units_voltage = 2131558552;

			// aapt resource value: 0x7f0d0099
			public const int str_viewForceLogin_BtnDismiss = 2131558553;

			// aapt resource value: 0x7f0d009a
			public const int str_viewForceLogin_btnUpdate = 2131558554;

			// aapt resource value: 0x7f0d009b
			public const int str_viewForceLogin_labelTxtMsg = 2131558555;

			// aapt resource value: 0x7f0d009c
			public const int str_viewLogin_alertDialog_passExpired_message = 2131558556;

			// aapt resource value: 0x7f0d009d
			public const int str_viewLogin_alertDialog_passExpired_positiveButton = 2131558557;

			// aapt resource value: 0x7f0d009e
			public const int str_viewLogin_alertDialog_passExpired_title = 2131558558;

			// aapt resource value: 0x7f0d009f
			public const int str_viewLogin_btnLogin = 2131558559;

			// aapt resource value: 0x7f0d00a0
			public const int str_viewLogin_editTextPassword = 2131558560;

			// aapt resource value: 0x7f0d00a1
			public const int str_viewLogin_editTextUsername = 2131558561;

			// aapt resource value: 0x7f0d00a2
			public const int str_viewLogin_labelPassword = 2131558562;

			// aapt resource value: 0x7f0d00a3
			public const int str_viewLogin_labelUsername = 2131558563;

			// aapt resource value: 0x7f0d00a4
			public const int str_viewMainFrame_LogoutText = 2131558564;

			// aapt resource value: 0x7f0d00a5
			public const int str_viewMainFrame_settingsText = 2131558565;

			// aapt resource value: 0x7f0d00a6
			public const int str_viewPremissions_almostThere = 2131558566;

			// aapt resource value: 0x7f0d00a7
			public const int str_viewPremissions_gotIt = 2131558567;

			// aapt resource value: 0x7f0d00a8
			public const int str_viewPremissions_moreInfo = 2131558568;

			// aapt resource value: 0x7f0d00a9
			public const int str_viewPremissions_serveBetter = 2131558569;

			// aapt resource value: 0x7f0d00aa
			public const int str_viewSearch_btnApplyFilter = 2131558570;

			// aapt resource value: 0x7f0d00ab
			public const int str_viewSearch_editTextSearch = 2131558571;

			// aapt resource value: 0x7f0d00ac
			public const int str_viewSearch_txtFilterBy = 2131558572;

			// aapt resource value: 0x7f0d00ad
			public const int str_viewSplash_txtConntecting = 2131558573;

			// aapt resource value: 0x7f0d00c8
			public const int Unknown = 2131558600;

			// aapt resource value: 0x7f0d00ae
			public const int username = 2131558574;

			// aapt resource value: 0x7f0d00af
			public const int usernameHint = 2131558575;

			// aapt resource value: 0x7f0d00c9
			public const int viewAll_cell_close = 2131558601;

			// aapt resource value: 0x7f0d00ca
			public const int viewAll_cell_open = 2131558602;

			// aapt resource value: 0x7f0d00b0
			public const int viewLogin_labelForgotPassword = 2131558576;

			// aapt resource value: 0x7f0d00cb
			public const int yes = 2131558603;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f0e0000
			public const int dialogTheme = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int MyCustomDialogTheme = 2131623937;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
