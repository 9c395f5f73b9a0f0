#pragma warning disable 1591

namespace zenroVia {
	
	
	/// <summary>
	/// Helper class that provides access to all elements within the resource file.
	/// </summary>
	public partial class Resource {
		
		/// <summary>
		/// Functions for working with resources present in this project
		/// </summary>
		public partial class Id {

            // aapt resource value: 2131231401
            public const int _analytics_lblProductivity3 = 2131231401;

            // aapt resource value: 2131230730
            public const int action0 = 2131230730;

            // aapt resource value: 2131230748
            public const int actions = 2131230748;

            // aapt resource value: 2131230731
            public const int action_bar = 2131230731;

            // aapt resource value: 2131230732
            public const int action_bar_activity_content = 2131230732;

            // aapt resource value: 2131230733
            public const int action_bar_container = 2131230733;

            // aapt resource value: 2131230734
            public const int action_bar_root = 2131230734;

            // aapt resource value: 2131230735
            public const int action_bar_spinner = 2131230735;

            // aapt resource value: 2131230736
            public const int action_bar_subtitle = 2131230736;

            // aapt resource value: 2131230737
            public const int action_bar_title = 2131230737;

            // aapt resource value: 2131230738
            public const int action_container = 2131230738;

            // aapt resource value: 2131230739
            public const int action_context_bar = 2131230739;

            // aapt resource value: 2131230740
            public const int action_divider = 2131230740;

            // aapt resource value: 2131230741
            public const int action_image = 2131230741;

            // aapt resource value: 2131230742
            public const int action_menu_divider = 2131230742;

            // aapt resource value: 2131230743
            public const int action_menu_presenter = 2131230743;

            // aapt resource value: 2131230744
            public const int action_mode_bar = 2131230744;

            // aapt resource value: 2131230745
            public const int action_mode_bar_stub = 2131230745;

            // aapt resource value: 2131230746
            public const int action_mode_close_button = 2131230746;

            // aapt resource value: 2131230747
            public const int action_text = 2131230747;

            // aapt resource value: 2131230749
            public const int activity_chooser_view_content = 2131230749;

            // aapt resource value: 2131230750
            public const int add = 2131230750;

            // aapt resource value: 2131230751
            public const int adjust_height = 2131230751;

            // aapt resource value: 2131230752
            public const int adjust_width = 2131230752;

            // aapt resource value: 2131230753
            public const int alertTitle = 2131230753;

            // aapt resource value: 2131231402
            public const int alertView = 2131231402;

            // aapt resource value: 2131230754
            public const int all = 2131230754;

            // aapt resource value: 2131230720
            public const int ALT = 2131230720;

            // aapt resource value: 2131230755
            public const int always = 2131230755;

            // aapt resource value: 2131231403
            public const int analytics_btnSaved = 2131231403;

            // aapt resource value: 2131231404
            public const int analytics_btnSpend = 2131231404;

            // aapt resource value: 2131231405
            public const int analytics_frmDay1 = 2131231405;

            // aapt resource value: 2131231406
            public const int analytics_frmDay2 = 2131231406;

            // aapt resource value: 2131231407
            public const int analytics_frmDay3 = 2131231407;

            // aapt resource value: 2131231408
            public const int analytics_frmDay4 = 2131231408;

            // aapt resource value: 2131231409
            public const int analytics_frmDay5 = 2131231409;

            // aapt resource value: 2131231410
            public const int analytics_frmDrivers = 2131231410;

            // aapt resource value: 2131231411
            public const int analytics_frmFooter = 2131231411;

            // aapt resource value: 2131231412
            public const int analytics_frmFuel = 2131231412;

            // aapt resource value: 2131231413
            public const int analytics_frmGrpah = 2131231413;

            // aapt resource value: 2131231414
            public const int analytics_frmLine = 2131231414;

            // aapt resource value: 2131231415
            public const int analytics_frmProductivity = 2131231415;

            // aapt resource value: 2131231416
            public const int analytics_frmTip = 2131231416;

            // aapt resource value: 2131231417
            public const int analytics_imgDay1 = 2131231417;

            // aapt resource value: 2131231418
            public const int analytics_imgDay2 = 2131231418;

            // aapt resource value: 2131231419
            public const int analytics_imgDay3 = 2131231419;

            // aapt resource value: 2131231420
            public const int analytics_imgDay4 = 2131231420;

            // aapt resource value: 2131231421
            public const int analytics_imgDay5 = 2131231421;

            // aapt resource value: 2131231422
            public const int analytics_imgDiscipline = 2131231422;

            // aapt resource value: 2131231423
            public const int analytics_imgDrivers = 2131231423;

            // aapt resource value: 2131231424
            public const int analytics_imgProd = 2131231424;

            // aapt resource value: 2131231425
            public const int analytics_lblDay1 = 2131231425;

            // aapt resource value: 2131231426
            public const int analytics_lblDay2 = 2131231426;

            // aapt resource value: 2131231427
            public const int analytics_lblDay3 = 2131231427;

            // aapt resource value: 2131231428
            public const int analytics_lblDay4 = 2131231428;

            // aapt resource value: 2131231429
            public const int analytics_lblDay5 = 2131231429;

            // aapt resource value: 2131231430
            public const int analytics_lblDiscipline = 2131231430;

            // aapt resource value: 2131231431
            public const int analytics_lblDiscipline2 = 2131231431;

            // aapt resource value: 2131231432
            public const int analytics_lblDisciplineValue = 2131231432;

            // aapt resource value: 2131231433
            public const int analytics_lblDrivers = 2131231433;

            // aapt resource value: 2131231434
            public const int analytics_lblProd = 2131231434;

            // aapt resource value: 2131231435
            public const int analytics_lblProductivity = 2131231435;

            // aapt resource value: 2131231436
            public const int analytics_lblProductivityValue = 2131231436;

            // aapt resource value: 2131231437
            public const int analytics_lblSavedCost = 2131231437;

            // aapt resource value: 2131231438
            public const int analytics_lblSpentCost = 2131231438;

            // aapt resource value: 2131231439
            public const int analytics_lblTipValue = 2131231439;

            // aapt resource value: 2131231440
            public const int analytics_lblWeek = 2131231440;

            // aapt resource value: 2131231441
            public const int analytics_lblWeek1 = 2131231441;

            // aapt resource value: 2131231442
            public const int analytics_lblWeek2 = 2131231442;

            // aapt resource value: 2131231443
            public const int analytics_lblWeek3 = 2131231443;

            // aapt resource value: 2131231444
            public const int analytics_lblWeek4 = 2131231444;

            // aapt resource value: 2131231445
            public const int analytics_lblWeek5 = 2131231445;

            // aapt resource value: 2131231446
            public const int analytics_lnrDisciplineCounter = 2131231446;

            // aapt resource value: 2131231447
            public const int analytics_lnrDrvingCounter = 2131231447;

            // aapt resource value: 2131231448
            public const int analytics_lnrProdCounter = 2131231448;

            // aapt resource value: 2131231449
            public const int analytics_referThisFrnd = 2131231449;

            // aapt resource value: 2131231450
            public const int analytics_scrollView = 2131231450;

            // aapt resource value: 2131231451
            public const int analytics_Tire = 2131231451;

            // aapt resource value: 2131231452
            public const int appbarLayout = 2131231452;

            // aapt resource value: 2131230756
            public const int async = 2131230756;

            // aapt resource value: 2131230757
            public const int auto = 2131230757;

            // aapt resource value: 2131230758
            public const int beginning = 2131230758;

            // aapt resource value: 2131230759
            public const int blocking = 2131230759;

            // aapt resource value: 2131230760
            public const int bottom = 2131230760;

            // aapt resource value: 2131231453
            public const int bottom_navigation_area = 2131231453;

            // aapt resource value: 2131230761
            public const int browser_actions_header_text = 2131230761;

            // aapt resource value: 2131230762
            public const int browser_actions_menu_item_icon = 2131230762;

            // aapt resource value: 2131230763
            public const int browser_actions_menu_item_text = 2131230763;

            // aapt resource value: 2131230764
            public const int browser_actions_menu_items = 2131230764;

            // aapt resource value: 2131230765
            public const int browser_actions_menu_view = 2131230765;

            // aapt resource value: 2131231454
            public const int btnAddFilter = 2131231454;

            // aapt resource value: 2131231455
            public const int btnApply = 2131231455;

            // aapt resource value: 2131231456
            public const int btndashboard_map_button = 2131231456;

            // aapt resource value: 2131231457
            public const int btnDoSettings = 2131231457;

            // aapt resource value: 2131231458
            public const int btnFilter = 2131231458;

            // aapt resource value: 2131231459
            public const int btnFilterShowActiveUnits = 2131231459;

            // aapt resource value: 2131231460
            public const int btnFilterShowDisconnectedUnits = 2131231460;

            // aapt resource value: 2131231461
            public const int btnFilterShowOffUnits = 2131231461;

            // aapt resource value: 2131231462
            public const int btnGo = 2131231462;

            // aapt resource value: 2131231463
            public const int btnGotIt = 2131231463;

            // aapt resource value: 2131231464
            public const int btnLogout = 2131231464;

            // aapt resource value: 2131231465
            public const int btnOnScreen = 2131231465;

            // aapt resource value: 2131231466
            public const int btnQSearch = 2131231466;

            // aapt resource value: 2131231467
            public const int btnSandwatch = 2131231467;

            // aapt resource value: 2131231468
            public const int btnScreen = 2131231468;

            // aapt resource value: 2131231469
            public const int btnSeven = 2131231469;

            // aapt resource value: 2131231470
            public const int btnSevenTopBar = 2131231470;

            // aapt resource value: 2131231471
            public const int btnThirty = 2131231471;

            // aapt resource value: 2131231472
            public const int btnThirtyTopBar = 2131231472;

            // aapt resource value: 2131231473
            public const int btnTimeSpan = 2131231473;

            // aapt resource value: 2131231474
            public const int buttonAuto = 2131231474;

            // aapt resource value: 2131231475
            public const int buttonControlOff = 2131231475;

            // aapt resource value: 2131231476
            public const int buttonControlOn = 2131231476;

            // aapt resource value: 2131231477
            public const int buttonDismiss = 2131231477;

            // aapt resource value: 2131231478
            public const int buttonModeManual = 2131231478;

            // aapt resource value: 2131230766
            public const int buttonPanel = 2131230766;

            // aapt resource value: 2131231479
            public const int buttonStop = 2131231479;

            // aapt resource value: 2131231480
            public const int buttonUpgrade = 2131231480;

            // aapt resource value: 2131230767
            public const int c1 = 2131230767;

            // aapt resource value: 2131230768
            public const int c10 = 2131230768;

            // aapt resource value: 2131230769
            public const int c11 = 2131230769;

            // aapt resource value: 2131230770
            public const int c12 = 2131230770;

            // aapt resource value: 2131230771
            public const int c2 = 2131230771;

            // aapt resource value: 2131230772
            public const int c3 = 2131230772;

            // aapt resource value: 2131230773
            public const int c4 = 2131230773;

            // aapt resource value: 2131230774
            public const int c5 = 2131230774;

            // aapt resource value: 2131230775
            public const int c6 = 2131230775;

            // aapt resource value: 2131230776
            public const int c7 = 2131230776;

            // aapt resource value: 2131230777
            public const int c8 = 2131230777;

            // aapt resource value: 2131230778
            public const int c9 = 2131230778;

            // aapt resource value: 2131230779
            public const int cancel_action = 2131230779;

            // aapt resource value: 2131230781
            public const int cellAlert_Date = 2131230781;

            // aapt resource value: 2131230782
            public const int cellAlert_Icon = 2131230782;

            // aapt resource value: 2131230783
            public const int cellAlert_Info = 2131230783;

            // aapt resource value: 2131230784
            public const int cellAlert_Layout = 2131230784;

            // aapt resource value: 2131231481
            public const int cellAlert_Line = 2131231481;

            // aapt resource value: 2131230785
            public const int cellAlert_Name = 2131230785;

            // aapt resource value: 2131230780
            public const int cellAler_seperator = 2131230780;

            // aapt resource value: 2131231482
            public const int cellAlert_Title = 2131231482;

            // aapt resource value: 2131230796
            public const int cellFleet_alertsIcon = 2131230796;

            // aapt resource value: 2131230786
            public const int cellFleet_Alert_Text = 2131230786;

            // aapt resource value: 2131230797
            public const int cellFleet_btnCollapse = 2131230797;

            // aapt resource value: 2131230798
            public const int cellFleet_btnShowAnalytics = 2131230798;

            // aapt resource value: 2131230799
            public const int cellFleet_collapseCell = 2131230799;

            // aapt resource value: 2131230800
            public const int cellFleet_disconnectedUnitsIcon = 2131230800;

            // aapt resource value: 2131230787
            public const int cellFleet_Disconnected_Text = 2131230787;

            // aapt resource value: 2131231483
            public const int cellFleet_disconnectedUnitsIconLabel = 2131231483;

            // aapt resource value: 2131230788
            public const int cellFleet_Header = 2131230788;

            // aapt resource value: 2131230789
            public const int cellFleet_Icon = 2131230789;

            // aapt resource value: 2131230801
            public const int cellFleet_idleUnitsIcon = 2131230801;

            // aapt resource value: 2131230790
            public const int cellFleet_Idle_Text = 2131230790;

            // aapt resource value: 2131231484
            public const int cellFleet_idleUnitsIconLabel = 2131231484;

            // aapt resource value: 2131230791
            public const int cellFleet_Layout = 2131230791;

            // aapt resource value: 2131230802
            public const int cellFleet_liveBackground = 2131230802;

            // aapt resource value: 2131230803
            public const int cellFleet_offUnitsIcon = 2131230803;

            // aapt resource value: 2131230792
            public const int cellFleet_OFF_Text = 2131230792;

            // aapt resource value: 2131231485
            public const int cellFleet_offUnitsIconLabel = 2131231485;

            // aapt resource value: 2131230804
            public const int cellFleet_onUnitsIcon = 2131230804;

            // aapt resource value: 2131230793
            public const int cellFleet_ON_Text = 2131230793;

            // aapt resource value: 2131231486
            public const int cellFleet_onUnitsIconLabel = 2131231486;

            // aapt resource value: 2131230805
            public const int cellFleet_paddingBackground = 2131230805;

            // aapt resource value: 2131231487
            public const int cellFleet_paddingBackground2 = 2131231487;

            // aapt resource value: 2131230806
            public const int cellFleet_paddingBackgroundBackground = 2131230806;

            // aapt resource value: 2131230807
            public const int cellFleet_paddingRounded = 2131230807;

            // aapt resource value: 2131230794
            public const int cellFleet_Seperator = 2131230794;

            // aapt resource value: 2131230795
            public const int cellFleet_SubHeader = 2131230795;

            // aapt resource value: 2131231488
            public const int cellFleet_txtAlert = 2131231488;

            // aapt resource value: 2131231489
            public const int cellFleet_txtAlertLabel = 2131231489;

            // aapt resource value: 2131230808
            public const int cellFleet_txtDisconnectedUnitsCount = 2131230808;

            // aapt resource value: 2131230809
            public const int cellFleet_txtIdleUnitsCount = 2131230809;

            // aapt resource value: 2131230810
            public const int cellFleet_txtOffUnitsCount = 2131230810;

            // aapt resource value: 2131230811
            public const int cellFleet_txtOnUnitsCounts = 2131230811;

            // aapt resource value: 2131230812
            public const int cellFleet_verticalTreeLine = 2131230812;

            // aapt resource value: 2131230813
            public const int cellGeneratorAlarm_imgAlert = 2131230813;

            // aapt resource value: 2131230814
            public const int cellGeneratorAlarm_layout = 2131230814;

            // aapt resource value: 2131230815
            public const int cellGeneratorAlarm_txtAlert = 2131230815;

            // aapt resource value: 2131231490
            public const int cellGeneratorAlerm_contianer = 2131231490;

            // aapt resource value: 2131231491
            public const int cellGeneratorAlerm_image = 2131231491;

            // aapt resource value: 2131231492
            public const int cellGeneratorAlerm_text = 2131231492;

            // aapt resource value: 2131230825
            public const int cellGroup_alertsIcon = 2131230825;

            // aapt resource value: 2131230816
            public const int cellGroup_Alert_Text = 2131230816;

            // aapt resource value: 2131230826
            public const int cellGroup_btnCollapse = 2131230826;

            // aapt resource value: 2131230827
            public const int cellGroup_btnShowAnalytics = 2131230827;

            // aapt resource value: 2131230828
            public const int cellGroup_collapseCell = 2131230828;

            // aapt resource value: 2131230829
            public const int cellGroup_disconnectedUnitsIcon = 2131230829;

            // aapt resource value: 2131230817
            public const int cellGroup_Disconnected_Text = 2131230817;

            // aapt resource value: 2131231493
            public const int cellGroup_disconnectedUnitsIconLabel = 2131231493;

            // aapt resource value: 2131230818
            public const int cellGroup_Header = 2131230818;

            // aapt resource value: 2131230819
            public const int cellGroup_Icon = 2131230819;

            // aapt resource value: 2131230830
            public const int cellGroup_idleUnitsIcon = 2131230830;

            // aapt resource value: 2131230820
            public const int cellGroup_Idle_Text = 2131230820;

            // aapt resource value: 2131231494
            public const int cellGroup_idleUnitsIconLabel = 2131231494;

            // aapt resource value: 2131230821
            public const int cellGroup_Layout = 2131230821;

            // aapt resource value: 2131230831
            public const int cellGroup_liveBackground = 2131230831;

            // aapt resource value: 2131230832
            public const int cellGroup_offUnitsIcon = 2131230832;

            // aapt resource value: 2131230822
            public const int cellGroup_OFF_Text = 2131230822;

            // aapt resource value: 2131231495
            public const int cellGroup_offUnitsIconLabel = 2131231495;

            // aapt resource value: 2131230833
            public const int cellGroup_onUnitsIcon = 2131230833;

            // aapt resource value: 2131230823
            public const int cellGroup_ON_Text = 2131230823;

            // aapt resource value: 2131231496
            public const int cellGroup_onUnitsIconLabel = 2131231496;

            // aapt resource value: 2131230834
            public const int cellGroup_paddingBackground = 2131230834;

            // aapt resource value: 2131230835
            public const int cellGroup_paddingRounded = 2131230835;

            // aapt resource value: 2131230824
            public const int cellGroup_SubHeader = 2131230824;

            // aapt resource value: 2131231497
            public const int cellGroup_txtAlert = 2131231497;

            // aapt resource value: 2131231498
            public const int cellGroup_txtAlertLabel = 2131231498;

            // aapt resource value: 2131230836
            public const int cellGroup_txtDisconnectedUnitsCount = 2131230836;

            // aapt resource value: 2131230837
            public const int cellGroup_txtIdleUnitsCount = 2131230837;

            // aapt resource value: 2131230838
            public const int cellGroup_txtOffUnitsCount = 2131230838;

            // aapt resource value: 2131230839
            public const int cellGroup_txtOnUnitsCounts = 2131230839;

            // aapt resource value: 2131230840
            public const int cellGroup_verticalFleetTreeLine = 2131230840;

            // aapt resource value: 2131230841
            public const int cellHint_Background = 2131230841;

            // aapt resource value: 2131231499
            public const int cellHint_Container = 2131231499;

            // aapt resource value: 2131231500
            public const int cellHint_Divider_Middle = 2131231500;

            // aapt resource value: 2131231501
            public const int cellHint_Divider_Top = 2131231501;

            // aapt resource value: 2131230846
            public const int cellHint_fullSeperator = 2131230846;

            // aapt resource value: 2131230847
            public const int cellHint_halfSeperator = 2131230847;

            // aapt resource value: 2131231502
            public const int cellHint_Header = 2131231502;

            // aapt resource value: 2131230842
            public const int cellHint_Icon = 2131230842;

            // aapt resource value: 2131231503
            public const int cellHint_Image = 2131231503;

            // aapt resource value: 2131231504
            public const int cellHint_InnerHintLayout = 2131231504;

            // aapt resource value: 2131230843
            public const int cellHint_Layout = 2131230843;

            // aapt resource value: 2131230844
            public const int cellHint_LayoutButton = 2131230844;

            // aapt resource value: 2131230845
            public const int cellHint_Title = 2131230845;

            // aapt resource value: 2131231505
            public const int cellIcon = 2131231505;

            // aapt resource value: 2131230851
            public const int cellListHeader_divider = 2131230851;

            // aapt resource value: 2131230848
            public const int cellListHeader_Header = 2131230848;

            // aapt resource value: 2131230849
            public const int cellListHeader_Icon = 2131230849;

            // aapt resource value: 2131230850
            public const int cellListHeader_Layout = 2131230850;

            // aapt resource value: 2131231506
            public const int cellListHeader_Line = 2131231506;

            // aapt resource value: 2131230852
            public const int cellListHeader_seperator = 2131230852;

            // aapt resource value: 2131231507
            public const int cellListHeader_WrapContent = 2131231507;

            // aapt resource value: 2131230853
            public const int cellLiveGauges_battareyVoltageGauge = 2131230853;

            // aapt resource value: 2131230854
            public const int cellLiveGauges_batteryVoltageIcon = 2131230854;

            // aapt resource value: 2131230855
            public const int cellLiveGauges_batteryVoltageLevel = 2131230855;

            // aapt resource value: 2131230856
            public const int cellLiveGauges_batteryVoltageUnits = 2131230856;

            // aapt resource value: 2131230857
            public const int cellLiveGauges_bottomBackground = 2131230857;

            // aapt resource value: 2131230858
            public const int cellLiveGauges_cellIcon = 2131230858;

            // aapt resource value: 2131230859
            public const int cellLiveGauges_cellLayout = 2131230859;

            // aapt resource value: 2131230860
            public const int cellLiveGauges_fuelLevelGauge = 2131230860;

            // aapt resource value: 2131230861
            public const int cellLiveGauges_fuelLevelIcon = 2131230861;

            // aapt resource value: 2131230862
            public const int cellLiveGauges_fuelLevelLevel = 2131230862;

            // aapt resource value: 2131230863
            public const int cellLiveGauges_fuelLevelUnits = 2131230863;

            // aapt resource value: 2131230864
            public const int cellLiveGauges_iconOvalBackground = 2131230864;

            // aapt resource value: 2131230865
            public const int cellLiveGauges_roundedCornersBackground = 2131230865;

            // aapt resource value: 2131230866
            public const int cellLiveGauges_rpmGauge = 2131230866;

            // aapt resource value: 2131230867
            public const int cellLiveGauges_rpmIcon = 2131230867;

            // aapt resource value: 2131230868
            public const int cellLiveGauges_rpmLevel = 2131230868;

            // aapt resource value: 2131230869
            public const int cellLiveGauges_rpmUnits = 2131230869;

            // aapt resource value: 2131230870
            public const int cellLiveGauges_speedGauge = 2131230870;

            // aapt resource value: 2131230871
            public const int cellLiveGauges_speedIcon = 2131230871;

            // aapt resource value: 2131230872
            public const int cellLiveGauges_speedLevel = 2131230872;

            // aapt resource value: 2131230873
            public const int cellLiveGauges_speedUnits = 2131230873;

            // aapt resource value: 2131230874
            public const int cellLiveGenerator_backgroundImage = 2131230874;

            // aapt resource value: 2131231508
            public const int cellLiveGenerator_btnAlarmList = 2131231508;

            // aapt resource value: 2131230875
            public const int cellLiveGenerator_horizontalLineCoolantTemp = 2131230875;

            // aapt resource value: 2131230876
            public const int cellLiveGenerator_horizontalLineFrequency = 2131230876;

            // aapt resource value: 2131230877
            public const int cellLiveGenerator_horizontalLineIsOn = 2131230877;

            // aapt resource value: 2131230878
            public const int cellLiveGenerator_horizontalLineMode = 2131230878;

            // aapt resource value: 2131230879
            public const int cellLiveGenerator_horizontalLineRpm = 2131230879;

            // aapt resource value: 2131230880
            public const int cellLiveGenerator_horizontalLineWorkingHours = 2131230880;

            // aapt resource value: 2131230881
            public const int cellLiveGenerator_imgBatteryVoltage = 2131230881;

            // aapt resource value: 2131230882
            public const int cellLiveGenerator_imgCoolantTemp = 2131230882;

            // aapt resource value: 2131230883
            public const int cellLiveGenerator_imgFrequency = 2131230883;

            // aapt resource value: 2131230884
            public const int cellLiveGenerator_imgFuelLevel = 2131230884;

            // aapt resource value: 2131230885
            public const int cellLiveGenerator_imgIsOn = 2131230885;

            // aapt resource value: 2131230886
            public const int cellLiveGenerator_imgMode = 2131230886;

            // aapt resource value: 2131230887
            public const int cellLiveGenerator_imgPhaseCurrent = 2131230887;

            // aapt resource value: 2131230888
            public const int cellLiveGenerator_imgPhaseVoltage = 2131230888;

            // aapt resource value: 2131230889
            public const int cellLiveGenerator_imgRpm = 2131230889;

            // aapt resource value: 2131230890
            public const int cellLiveGenerator_imgWorkingHours = 2131230890;

            // aapt resource value: 2131230891
            public const int cellLiveGenerator_layout = 2131230891;

            // aapt resource value: 2131230892
            public const int cellLiveGenerator_screenBtn = 2131230892;

            // aapt resource value: 2131230893
            public const int cellLiveGenerator_txtBatteryVoltage = 2131230893;

            // aapt resource value: 2131230894
            public const int cellLiveGenerator_txtCoolantTemp = 2131230894;

            // aapt resource value: 2131230895
            public const int cellLiveGenerator_txtFrequency = 2131230895;

            // aapt resource value: 2131230896
            public const int cellLiveGenerator_txtFuelLevel = 2131230896;

            // aapt resource value: 2131230897
            public const int cellLiveGenerator_txtIsOn = 2131230897;

            // aapt resource value: 2131230898
            public const int cellLiveGenerator_txtMode = 2131230898;

            // aapt resource value: 2131230899
            public const int cellLiveGenerator_txtPhaseCurrent = 2131230899;

            // aapt resource value: 2131230900
            public const int cellLiveGenerator_txtPhaseVoltage = 2131230900;

            // aapt resource value: 2131230901
            public const int cellLiveGenerator_txtRpm = 2131230901;

            // aapt resource value: 2131230902
            public const int cellLiveGenerator_txtWorkingHours = 2131230902;

            // aapt resource value: 2131230903
            public const int cellLiveGenerator_verticalLineCoolantTemp = 2131230903;

            // aapt resource value: 2131230904
            public const int cellLiveGenerator_verticalLineFrequency = 2131230904;

            // aapt resource value: 2131230905
            public const int cellLiveGenerator_verticalLineIsOn = 2131230905;

            // aapt resource value: 2131230906
            public const int cellLiveGenerator_verticalLineMode = 2131230906;

            // aapt resource value: 2131230907
            public const int cellLiveGenerator_verticalLineRpm = 2131230907;

            // aapt resource value: 2131230908
            public const int cellLiveGenerator_verticalLineWorkingHours = 2131230908;

            // aapt resource value: 2131230909
            public const int cellLiveNoData_cellLayout = 2131230909;

            // aapt resource value: 2131230910
            public const int cellLiveNoData_label = 2131230910;

            // aapt resource value: 2131230911
            public const int cellLiveNoData_seperator = 2131230911;

            // aapt resource value: 2131230913
            public const int cellLoading_imgLoader = 2131230913;

            // aapt resource value: 2131230912
            public const int cellLoading_Layout = 2131230912;

            // aapt resource value: 2131230916
            public const int cellMapTrip_cellDivider = 2131230916;

            // aapt resource value: 2131230917
            public const int cellMapTrip_cellIcon = 2131230917;

            // aapt resource value: 2131230918
            public const int cellMapTrip_decoratorLine = 2131230918;

            // aapt resource value: 2131230919
            public const int cellMapTrip_layout = 2131230919;

            // aapt resource value: 2131230920
            public const int cellMapTrip_map = 2131230920;

            // aapt resource value: 2131230914
            public const int cellMapTrip_SubTitle = 2131230914;

            // aapt resource value: 2131230915
            public const int cellMapTrip_Title = 2131230915;

            // aapt resource value: 2131230921
            public const int cellMap_cellIcon = 2131230921;

            // aapt resource value: 2131230922
            public const int cellMap_distance = 2131230922;

            // aapt resource value: 2131230923
            public const int cellMap_endAddress = 2131230923;

            // aapt resource value: 2131230924
            public const int cellMap_layout = 2131230924;

            // aapt resource value: 2131230925
            public const int cellMap_mapFrame = 2131230925;

            // aapt resource value: 2131230926
            public const int cellMap_seperator = 2131230926;

            // aapt resource value: 2131230927
            public const int cellMap_startAddress = 2131230927;

            // aapt resource value: 2131230928
            public const int cellMap_timeStamp = 2131230928;

            // aapt resource value: 2131230929
            public const int cellUnitName_assetIcon = 2131230929;

            // aapt resource value: 2131230930
            public const int cellUnitName_date = 2131230930;

            // aapt resource value: 2131230931
            public const int cellUnitName_layout = 2131230931;

            // aapt resource value: 2131230932
            public const int cellUnitName_unitName = 2131230932;

            // aapt resource value: 2131230939
            public const int cellUnitSearch_alertsIcon = 2131230939;

            // aapt resource value: 2131230933
            public const int cellUnitSearch_Alert_Text = 2131230933;

            // aapt resource value: 2131230940
            public const int cellUnitSearch_barckground = 2131230940;

            // aapt resource value: 2131230941
            public const int cellUnitSearch_batteryGauge = 2131230941;

            // aapt resource value: 2131230942
            public const int cellUnitSearch_batteryIcon = 2131230942;

            // aapt resource value: 2131230943
            public const int cellUnitSearch_batteryLevelUnits = 2131230943;

            // aapt resource value: 2131230944
            public const int cellUnitSearch_colorPadding = 2131230944;

            // aapt resource value: 2131230945
            public const int cellUnitSearch_fuelGauge = 2131230945;

            // aapt resource value: 2131230946
            public const int cellUnitSearch_fuelIcon = 2131230946;

            // aapt resource value: 2131230947
            public const int cellUnitSearch_fuelLevelUnits = 2131230947;

            // aapt resource value: 2131230934
            public const int cellUnitSearch_Header = 2131230934;

            // aapt resource value: 2131230948
            public const int cellUnitSearch_horizontalTreeLine = 2131230948;

            // aapt resource value: 2131230935
            public const int cellUnitSearch_Icon = 2131230935;

            // aapt resource value: 2131230936
            public const int cellUnitSearch_Layout = 2131230936;

            // aapt resource value: 2131230937
            public const int cellUnitSearch_LayoutButton = 2131230937;

            // aapt resource value: 2131230949
            public const int cellUnitSearch_paddingHalf = 2131230949;

            // aapt resource value: 2131230950
            public const int cellUnitSearch_speedGauge = 2131230950;

            // aapt resource value: 2131230951
            public const int cellUnitSearch_speedIcon = 2131230951;

            // aapt resource value: 2131230952
            public const int cellUnitSearch_speedUnits = 2131230952;

            // aapt resource value: 2131230938
            public const int cellUnitSearch_SubHeader = 2131230938;

            // aapt resource value: 2131231509
            public const int cellUnitSearch_txtAlerts = 2131231509;

            // aapt resource value: 2131231510
            public const int cellUnitSearch_txtBatteryLevel = 2131231510;

            // aapt resource value: 2131230953
            public const int cellUnitSearch_txtDriverName = 2131230953;

            // aapt resource value: 2131231511
            public const int cellUnitSearch_txtFuelLevel = 2131231511;

            // aapt resource value: 2131231512
            public const int cellUnitSearch_txtSpeedTitle = 2131231512;

            // aapt resource value: 2131230954
            public const int cellUnitSearch_txtUnitBatteryLevel = 2131230954;

            // aapt resource value: 2131230955
            public const int cellUnitSearch_txtUnitFuelLevel = 2131230955;

            // aapt resource value: 2131230956
            public const int cellUnitSearch_txtUnitSpeed = 2131230956;

            // aapt resource value: 2131230957
            public const int cellUnitSearch_txtUnitStatus = 2131230957;

            // aapt resource value: 2131230958
            public const int cellUnitSearch_unitStatusIcon = 2131230958;

            // aapt resource value: 2131230959
            public const int cellUnitSearch_verticalTreeLine = 2131230959;

            // aapt resource value: 2131230960
            public const int cellViewAllCollapsed_cellBodyFrame = 2131230960;

            // aapt resource value: 2131230961
            public const int cellViewAllCollapsed_cellLayout = 2131230961;

            // aapt resource value: 2131230962
            public const int cellViewAllCollapsed_icon = 2131230962;

            // aapt resource value: 2131230963
            public const int cellViewAllCollapsed_label = 2131230963;

            // aapt resource value: 2131230964
            public const int cellViewAllCollapsed_lowerSeperator = 2131230964;

            // aapt resource value: 2131230965
            public const int cellViewAllCollapsed_upperSeperator = 2131230965;

            // aapt resource value: 2131230966
            public const int cellViewAll_cellLayout = 2131230966;

            // aapt resource value: 2131230967
            public const int cellViewAll_seperator = 2131230967;

            // aapt resource value: 2131230968
            public const int cellViewAll_viewAllLabel = 2131230968;

            // aapt resource value: 2131231513
            public const int cellViewSearch_layoutBackground = 2131231513;

            // aapt resource value: 2131231514
            public const int cellViewSearch_layoutPadding = 2131231514;

            // aapt resource value: 2131231515
            public const int cellViewSearch_paddingHalf = 2131231515;

            // aapt resource value: 2131230969
            public const int center = 2131230969;

            // aapt resource value: 2131230970
            public const int center_horizontal = 2131230970;

            // aapt resource value: 2131230971
            public const int center_vertical = 2131230971;

            // aapt resource value: 2131230972
            public const int checkbox = 2131230972;

            // aapt resource value: 2131230973
            public const int chronometer = 2131230973;

            // aapt resource value: 2131231516
            public const int circular_image_progress = 2131231516;

            // aapt resource value: 2131230974
            public const int clip_horizontal = 2131230974;

            // aapt resource value: 2131230975
            public const int clip_vertical = 2131230975;

            // aapt resource value: 2131230976
            public const int collapseActionView = 2131230976;

            // aapt resource value: 2131231517
            public const int con_RootLayout = 2131231517;

            // aapt resource value: 2131231518
            public const int constraintLayoutBackGround = 2131231518;

            // aapt resource value: 2131231519
            public const int constraintLayoutLabelWhite = 2131231519;

            // aapt resource value: 2131230977
            public const int container = 2131230977;

            // aapt resource value: 2131230978
            public const int content = 2131230978;

            // aapt resource value: 2131230979
            public const int contentPanel = 2131230979;

            // aapt resource value: 2131230980
            public const int coordinator = 2131230980;

            // aapt resource value: 2131230722
            public const int CounterControl_lblCounter = 2131230722;

            // aapt resource value: 2131230723
            public const int CounterControl_lblCurrency = 2131230723;

            // aapt resource value: 2131230721
            public const int CTRL = 2131230721;

            // aapt resource value: 2131231520
            public const int ctrlHorizontalScrollView = 2131231520;

            // aapt resource value: 2131230981
            public const int ctrlLineGraph_area = 2131230981;

            // aapt resource value: 2131230982
            public const int ctrlLineGraph_bitmapImageView = 2131230982;

            // aapt resource value: 2131230983
            public const int ctrlLineGraph_leftEdge = 2131230983;

            // aapt resource value: 2131230984
            public const int ctrlLineGraph_leftEdgeCircle = 2131230984;

            // aapt resource value: 2131230985
            public const int ctrlLineGraph_rightEdge = 2131230985;

            // aapt resource value: 2131230986
            public const int ctrlLineGraph_rightEdgeCircle = 2131230986;

            // aapt resource value: 2131230987
            public const int ctrlLineGraph_scale1 = 2131230987;

            // aapt resource value: 2131230988
            public const int ctrlLineGraph_scale2 = 2131230988;

            // aapt resource value: 2131230989
            public const int ctrlLineGraph_scale3 = 2131230989;

            // aapt resource value: 2131230990
            public const int ctrlLineGraph_scale4 = 2131230990;

            // aapt resource value: 2131230991
            public const int ctrlLineGraph_scale5 = 2131230991;

            // aapt resource value: 2131230992
            public const int ctrlLineGraph_scale6 = 2131230992;

            // aapt resource value: 2131230993
            public const int ctrlLineGraph_scale7 = 2131230993;

            // aapt resource value: 2131230994
            public const int ctrlLineGraph_scale8 = 2131230994;

            // aapt resource value: 2131230995
            public const int ctrlLineGraph_scale9 = 2131230995;

            // aapt resource value: 2131230996
            public const int ctrlLineGraph_scroll = 2131230996;

            // aapt resource value: 2131230997
            public const int custom = 2131230997;

            // aapt resource value: 2131230998
            public const int customPanel = 2131230998;

            // aapt resource value: 2131230999
            public const int dark = 2131230999;

            // aapt resource value: 2131231000
            public const int decor_content_parent = 2131231000;

            // aapt resource value: 2131231001
            public const int default_activity_button = 2131231001;

            // aapt resource value: 2131231002
            public const int design_bottom_sheet = 2131231002;

            // aapt resource value: 2131231003
            public const int design_menu_item_action_area = 2131231003;

            // aapt resource value: 2131231004
            public const int design_menu_item_action_area_stub = 2131231004;

            // aapt resource value: 2131231005
            public const int design_menu_item_text = 2131231005;

            // aapt resource value: 2131231006
            public const int design_navigation_view = 2131231006;

            // aapt resource value: 2131231007
            public const int disableHome = 2131231007;

            // aapt resource value: 2131231008
            public const int edit_query = 2131231008;

            // aapt resource value: 2131231009
            public const int end = 2131231009;

            // aapt resource value: 2131231010
            public const int end_padder = 2131231010;

            // aapt resource value: 2131231011
            public const int enterAlways = 2131231011;

            // aapt resource value: 2131231012
            public const int enterAlwaysCollapsed = 2131231012;

            // aapt resource value: 2131231521
            public const int etSearchQuery = 2131231521;

            // aapt resource value: 2131231013
            public const int exitUntilCollapsed = 2131231013;

            // aapt resource value: 2131231015
            public const int expanded_menu = 2131231015;

            // aapt resource value: 2131231014
            public const int expand_activities_button = 2131231014;

            // aapt resource value: 2131231016
            public const int fill = 2131231016;

            // aapt resource value: 2131231019
            public const int filled = 2131231019;

            // aapt resource value: 2131231017
            public const int fill_horizontal = 2131231017;

            // aapt resource value: 2131231018
            public const int fill_vertical = 2131231018;

            // aapt resource value: 2131231020
            public const int @fixed = 2131231020;

            // aapt resource value: 2131231522
            public const int filterOptions = 2131231522;

            // aapt resource value: 2131231523
            public const int filterOverlay = 2131231523;

            // aapt resource value: 2131231021
            public const int forever = 2131231021;

            // aapt resource value: 2131231524
            public const int frameLayoutTitle = 2131231524;

            // aapt resource value: 2131231525
            public const int FrameLayoutTreeOpen = 2131231525;

            // aapt resource value: 2131231022
            public const int frgAnalytics_appBarLayout = 2131231022;

            // aapt resource value: 2131231023
            public const int frgAnalytics_btnSaved = 2131231023;

            // aapt resource value: 2131231024
            public const int frgAnalytics_btnSpent = 2131231024;

            // aapt resource value: 2131231025
            public const int frgAnalytics_collapsingToolbarLayout = 2131231025;

            // aapt resource value: 2131231026
            public const int frgAnalytics_fifthFooterBackground = 2131231026;

            // aapt resource value: 2131231027
            public const int frgAnalytics_firstFooterBackground = 2131231027;

            // aapt resource value: 2131231028
            public const int frgAnalytics_footer_background = 2131231028;

            // aapt resource value: 2131231029
            public const int frgAnalytics_footer_fifthIcon = 2131231029;

            // aapt resource value: 2131231030
            public const int frgAnalytics_footer_fifthText1 = 2131231030;

            // aapt resource value: 2131231031
            public const int frgAnalytics_footer_fifthText2 = 2131231031;

            // aapt resource value: 2131231032
            public const int frgAnalytics_footer_fifthValue = 2131231032;

            // aapt resource value: 2131231033
            public const int frgAnalytics_footer_firstIcon = 2131231033;

            // aapt resource value: 2131231034
            public const int frgAnalytics_footer_firstText1 = 2131231034;

            // aapt resource value: 2131231035
            public const int frgAnalytics_footer_firstValue = 2131231035;

            // aapt resource value: 2131231036
            public const int frgAnalytics_footer_fourthIcon = 2131231036;

            // aapt resource value: 2131231037
            public const int frgAnalytics_footer_fourthText1 = 2131231037;

            // aapt resource value: 2131231038
            public const int frgAnalytics_footer_fourthText2 = 2131231038;

            // aapt resource value: 2131231039
            public const int frgAnalytics_footer_fourthValue = 2131231039;

            // aapt resource value: 2131231040
            public const int frgAnalytics_footer_secondIcon = 2131231040;

            // aapt resource value: 2131231041
            public const int frgAnalytics_footer_secondText1 = 2131231041;

            // aapt resource value: 2131231042
            public const int frgAnalytics_footer_secondText2 = 2131231042;

            // aapt resource value: 2131231043
            public const int frgAnalytics_footer_secondValue = 2131231043;

            // aapt resource value: 2131231044
            public const int frgAnalytics_footer_thirdIcon = 2131231044;

            // aapt resource value: 2131231045
            public const int frgAnalytics_footer_thirdText1 = 2131231045;

            // aapt resource value: 2131231046
            public const int frgAnalytics_footer_thirdText2 = 2131231046;

            // aapt resource value: 2131231047
            public const int frgAnalytics_footer_thirdValue = 2131231047;

            // aapt resource value: 2131231048
            public const int frgAnalytics_fourthFooterBackground = 2131231048;

            // aapt resource value: 2131231049
            public const int frgAnalytics_gauges_left = 2131231049;

            // aapt resource value: 2131231050
            public const int frgAnalytics_gauges_leftCounter = 2131231050;

            // aapt resource value: 2131231051
            public const int frgAnalytics_gauges_leftIcon = 2131231051;

            // aapt resource value: 2131231052
            public const int frgAnalytics_gauges_leftText = 2131231052;

            // aapt resource value: 2131231053
            public const int frgAnalytics_gauges_right = 2131231053;

            // aapt resource value: 2131231054
            public const int frgAnalytics_gauges_rightCounter = 2131231054;

            // aapt resource value: 2131231055
            public const int frgAnalytics_gauges_rightIcon = 2131231055;

            // aapt resource value: 2131231056
            public const int frgAnalytics_gauges_rightText = 2131231056;

            // aapt resource value: 2131231057
            public const int frgAnalytics_gauges_top = 2131231057;

            // aapt resource value: 2131231058
            public const int frgAnalytics_gauges_topCounter = 2131231058;

            // aapt resource value: 2131231059
            public const int frgAnalytics_gauges_topIcon = 2131231059;

            // aapt resource value: 2131231060
            public const int frgAnalytics_gauges_topText = 2131231060;

            // aapt resource value: 2131231061
            public const int frgAnalytics_imgComingSoon = 2131231061;

            // aapt resource value: 2131231062
            public const int frgAnalytics_layoutComingSoon = 2131231062;

            // aapt resource value: 2131231063
            public const int frgAnalytics_lineGraph = 2131231063;

            // aapt resource value: 2131231064
            public const int frgAnalytics_list = 2131231064;

            // aapt resource value: 2131231065
            public const int frgAnalytics_parentNestedScrollView = 2131231065;

            // aapt resource value: 2131231066
            public const int frgAnalytics_recyclerView = 2131231066;

            // aapt resource value: 2131231067
            public const int frgAnalytics_secondFooterBackground = 2131231067;

            // aapt resource value: 2131231068
            public const int frgAnalytics_secondSeperator = 2131231068;

            // aapt resource value: 2131231069
            public const int frgAnalytics_thirdFooterBackground = 2131231069;

            // aapt resource value: 2131231070
            public const int frgAnalytics_txtComingSoon = 2131231070;

            // aapt resource value: 2131231071
            public const int frgAnalytics_txtComingSoon2 = 2131231071;

            // aapt resource value: 2131231072
            public const int frgAnalytics_txtExpected = 2131231072;

            // aapt resource value: 2131231073
            public const int frgAnalytics_txtExpectedAmount = 2131231073;

            // aapt resource value: 2131231074
            public const int frgAnalytics_txtSaved = 2131231074;

            // aapt resource value: 2131231075
            public const int frgAnalytics_txtSavedAmount = 2131231075;

            // aapt resource value: 2131231526
            public const int frgAssetEvents_AlertsList = 2131231526;

            // aapt resource value: 2131231527
            public const int frgAssetEvents_Container = 2131231527;

            // aapt resource value: 2131231528
            public const int frgAssetEvents_divider = 2131231528;

            // aapt resource value: 2131231529
            public const int frgAssetEvents_HeaderParentContanier = 2131231529;

            // aapt resource value: 2131231076
            public const int frgAssetEvents_img = 2131231076;

            // aapt resource value: 2131231077
            public const int frgAssetEvents_list = 2131231077;

            // aapt resource value: 2131231530
            public const int frgAssetEvents_ListParentLayout = 2131231530;

            // aapt resource value: 2131231078
            public const int frgAssetEvents_recyclerView = 2131231078;

            // aapt resource value: 2131231079
            public const int frgAssetEvents_text = 2131231079;

            // aapt resource value: 2131231531
            public const int frgAssetEvents_WrapContent = 2131231531;

            // aapt resource value: 2131231080
            public const int frgDashboardMap_appBarLayout = 2131231080;

            // aapt resource value: 2131231081
            public const int frgDashboardMap_parentNestedScrollView = 2131231081;

            // aapt resource value: 2131231082
            public const int frgGeneratorActions_assetIcon = 2131231082;

            // aapt resource value: 2131231083
            public const int frgGeneratorActions_btnControlOff = 2131231083;

            // aapt resource value: 2131231084
            public const int frgGeneratorActions_btnControlOn = 2131231084;

            // aapt resource value: 2131231085
            public const int frgGeneratorActions_btnModeAuto = 2131231085;

            // aapt resource value: 2131231086
            public const int frgGeneratorActions_btnModeManual = 2131231086;

            // aapt resource value: 2131231087
            public const int frgGeneratorActions_btnModeStop = 2131231087;

            // aapt resource value: 2131231088
            public const int frgGeneratorActions_headerBackground = 2131231088;

            // aapt resource value: 2131231089
            public const int frgGeneratorActions_imgBtnResetAlerts = 2131231089;

            // aapt resource value: 2131231090
            public const int frgGeneratorActions_imgControlOff = 2131231090;

            // aapt resource value: 2131231091
            public const int frgGeneratorActions_imgControlOn = 2131231091;

            // aapt resource value: 2131231092
            public const int frgGeneratorActions_imgModeAuto = 2131231092;

            // aapt resource value: 2131231093
            public const int frgGeneratorActions_imgModeManual = 2131231093;

            // aapt resource value: 2131231094
            public const int frgGeneratorActions_imgModeStop = 2131231094;

            // aapt resource value: 2131231095
            public const int frgGeneratorActions_seperator1 = 2131231095;

            // aapt resource value: 2131231096
            public const int frgGeneratorActions_txtAlertsReset = 2131231096;

            // aapt resource value: 2131231097
            public const int frgGeneratorActions_txtAssetName = 2131231097;

            // aapt resource value: 2131231098
            public const int frgGeneratorActions_txtControlOff = 2131231098;

            // aapt resource value: 2131231099
            public const int frgGeneratorActions_txtControlOn = 2131231099;

            // aapt resource value: 2131231100
            public const int frgGeneratorActions_txtControlTitle = 2131231100;

            // aapt resource value: 2131231101
            public const int frgGeneratorActions_txtModeAuto = 2131231101;

            // aapt resource value: 2131231102
            public const int frgGeneratorActions_txtModeManual = 2131231102;

            // aapt resource value: 2131231103
            public const int frgGeneratorActions_txtModeStop = 2131231103;

            // aapt resource value: 2131231104
            public const int frgGeneratorActions_txtModeTitle = 2131231104;

            // aapt resource value: 2131231105
            public const int frgGeneratorActions_txtTimestamp = 2131231105;

            // aapt resource value: 2131231532
            public const int frgLiveMap = 2131231532;

            // aapt resource value: 2131231106
            public const int frgLiveMap_gaugesLayout = 2131231106;

            // aapt resource value: 2131231107
            public const int frgLiveMap_list = 2131231107;

            // aapt resource value: 2131231108
            public const int frgLiveMap_lockMapOnUnit = 2131231108;

            // aapt resource value: 2131231109
            public const int frgLiveMap_map = 2131231109;

            // aapt resource value: 2131231110
            public const int frgLiveMap_mapLayout = 2131231110;

            // aapt resource value: 2131231111
            public const int frgLiveMap_recyclerView = 2131231111;

            // aapt resource value: 2131231112
            public const int frgLiveMap_toggleButton = 2131231112;

            // aapt resource value: 2131231113
            public const int frgWelcomeAnalytics_circleFrame = 2131231113;

            // aapt resource value: 2131231114
            public const int frgWelcomeAnalytics_clapLines = 2131231114;

            // aapt resource value: 2131231115
            public const int frgWelcomeAnalytics_divider = 2131231115;

            // aapt resource value: 2131231116
            public const int frgWelcomeAnalytics_leftHand = 2131231116;

            // aapt resource value: 2131231117
            public const int frgWelcomeAnalytics_phone = 2131231117;

            // aapt resource value: 2131231533
            public const int frgWelcomeAnalytics_pointing_hand = 2131231533;

            // aapt resource value: 2131231118
            public const int frgWelcomeAnalytics_pointingHand = 2131231118;

            // aapt resource value: 2131231119
            public const int frgWelcomeAnalytics_rightHand = 2131231119;

            // aapt resource value: 2131231120
            public const int frgWelcomeAnalytics_rightNavigationArrow = 2131231120;

            // aapt resource value: 2131231121
            public const int frgWelcomeAnalytics_rightNavigationArrowBackground = 2131231121;

            // aapt resource value: 2131231122
            public const int frgWelcomeAnalytics_scoreAdjective = 2131231122;

            // aapt resource value: 2131231123
            public const int frgWelcomeAnalytics_scoreResult = 2131231123;

            // aapt resource value: 2131231124
            public const int frgWelcomeAnalytics_unitName = 2131231124;

            // aapt resource value: 2131231125
            public const int frgWelcomeAnalytics_welcomeLabel = 2131231125;

            // aapt resource value: 2131231534
            public const int fuelGauge = 2131231534;

            // aapt resource value: 2131231535
            public const int fuelIcon = 2131231535;

            // aapt resource value: 2131231536
            public const int fuelLabel = 2131231536;

            // aapt resource value: 2131231537
            public const int fuelType = 2131231537;

            // aapt resource value: 2131230724
            public const int FUNCTION = 2131230724;

            // aapt resource value: 2131231538
            public const int genetto_unit_icon = 2131231538;

            // aapt resource value: 2131231126
            public const int ghost_view = 2131231126;

            // aapt resource value: 2131231539
            public const int gridTmp1 = 2131231539;

            // aapt resource value: 2131231540
            public const int gridTmp10 = 2131231540;

            // aapt resource value: 2131231541
            public const int gridTmp101 = 2131231541;

            // aapt resource value: 2131231542
            public const int gridTmp102 = 2131231542;

            // aapt resource value: 2131231543
            public const int gridTmp103 = 2131231543;

            // aapt resource value: 2131231544
            public const int gridTmp104 = 2131231544;

            // aapt resource value: 2131231545
            public const int gridTmp105 = 2131231545;

            // aapt resource value: 2131231546
            public const int gridTmp106 = 2131231546;

            // aapt resource value: 2131231547
            public const int gridTmp107 = 2131231547;

            // aapt resource value: 2131231548
            public const int gridTmp108 = 2131231548;

            // aapt resource value: 2131231549
            public const int gridTmp109 = 2131231549;

            // aapt resource value: 2131231550
            public const int gridTmp11 = 2131231550;

            // aapt resource value: 2131231551
            public const int gridTmp110 = 2131231551;

            // aapt resource value: 2131231552
            public const int gridTmp111 = 2131231552;

            // aapt resource value: 2131231553
            public const int gridTmp112 = 2131231553;

            // aapt resource value: 2131231554
            public const int gridTmp12 = 2131231554;

            // aapt resource value: 2131231555
            public const int gridTmp2 = 2131231555;

            // aapt resource value: 2131231556
            public const int gridTmp3 = 2131231556;

            // aapt resource value: 2131231557
            public const int gridTmp4 = 2131231557;

            // aapt resource value: 2131231558
            public const int gridTmp5 = 2131231558;

            // aapt resource value: 2131231559
            public const int gridTmp6 = 2131231559;

            // aapt resource value: 2131231560
            public const int gridTmp7 = 2131231560;

            // aapt resource value: 2131231561
            public const int gridTmp8 = 2131231561;

            // aapt resource value: 2131231562
            public const int gridTmp9 = 2131231562;

            // aapt resource value: 2131231127
            public const int group_divider = 2131231127;

            // aapt resource value: 2131231128
            public const int home = 2131231128;

            // aapt resource value: 2131231129
            public const int homeAsUp = 2131231129;

            // aapt resource value: 2131231130
            public const int hybrid = 2131231130;

            // aapt resource value: 2131231131
            public const int icon = 2131231131;

            // aapt resource value: 2131231132
            public const int icon_group = 2131231132;

            // aapt resource value: 2131231133
            public const int icon_only = 2131231133;

            // aapt resource value: 2131231134
            public const int ifRoom = 2131231134;

            // aapt resource value: 2131231135
            public const int image = 2131231135;

            // aapt resource value: 2131231136
            public const int imageView1 = 2131231136;

            // aapt resource value: 2131231563
            public const int imageViewIcon = 2131231563;

            // aapt resource value: 2131231564
            public const int imgAlerts = 2131231564;

            // aapt resource value: 2131231565
            public const int imgAlertText = 2131231565;

            // aapt resource value: 2131231566
            public const int imgAuto = 2131231566;

            // aapt resource value: 2131231567
            public const int imgbtnGoTextClear = 2131231567;

            // aapt resource value: 2131231568
            public const int imgControlOff = 2131231568;

            // aapt resource value: 2131231569
            public const int imgControlOn = 2131231569;

            // aapt resource value: 2131231570
            public const int imgGenActions = 2131231570;

            // aapt resource value: 2131231571
            public const int imgGenActionText = 2131231571;

            // aapt resource value: 2131231572
            public const int imgHome = 2131231572;

            // aapt resource value: 2131231573
            public const int imgHomeText = 2131231573;

            // aapt resource value: 2131231574
            public const int imgLogout = 2131231574;

            // aapt resource value: 2131231575
            public const int imgModeManual = 2131231575;

            // aapt resource value: 2131231576
            public const int imgResetAlerts = 2131231576;

            // aapt resource value: 2131231577
            public const int imgSandwatch = 2131231577;

            // aapt resource value: 2131231578
            public const int imgScrollView = 2131231578;

            // aapt resource value: 2131231579
            public const int imgSeparation = 2131231579;

            // aapt resource value: 2131231580
            public const int imgStop = 2131231580;

            // aapt resource value: 2131231581
            public const int imgTitleIcon = 2131231581;

            // aapt resource value: 2131231582
            public const int imgTitleSeparation = 2131231582;

            // aapt resource value: 2131231583
            public const int imgTrips = 2131231583;

            // aapt resource value: 2131231584
            public const int imgTripsText = 2131231584;

            // aapt resource value: 2131231585
            public const int imgViewActivePickBox = 2131231585;

            // aapt resource value: 2131231586
            public const int imgViewDisconnectedPickBox = 2131231586;

            // aapt resource value: 2131231587
            public const int imgViewExipandCollapse = 2131231587;

            // aapt resource value: 2131231588
            public const int imgViewOffPickBox = 2131231588;

            // aapt resource value: 2131231589
            public const int imgViewShadow = 2131231589;

            // aapt resource value: 2131231137
            public const int info = 2131231137;

            // aapt resource value: 2131231138
            public const int italic = 2131231138;

            // aapt resource value: 2131231139
            public const int item_touch_helper_previous_elevation = 2131231139;

            // aapt resource value: 2131231140
            public const int labeled = 2131231140;

            // aapt resource value: 2131231141
            public const int largeLabel = 2131231141;

            // aapt resource value: 2131231590
            public const int lblHorizontalScale5 = 2131231590;

            // aapt resource value: 2131231591
            public const int lblHorizontalScale5_5 = 2131231591;

            // aapt resource value: 2131231592
            public const int lblHorizontalScale6 = 2131231592;

            // aapt resource value: 2131231593
            public const int lblHorizontalScale6_5 = 2131231593;

            // aapt resource value: 2131231594
            public const int lblHorizontalScale7 = 2131231594;

            // aapt resource value: 2131231595
            public const int lblHorizontalScale7_5 = 2131231595;

            // aapt resource value: 2131231596
            public const int lblHorizontalScale8 = 2131231596;

            // aapt resource value: 2131231597
            public const int lblHorizontalScale8_5 = 2131231597;

            // aapt resource value: 2131231598
            public const int lblHorizontalScale9 = 2131231598;

            // aapt resource value: 2131231599
            public const int lblLogout = 2131231599;

            // aapt resource value: 2131231600
            public const int lblTitleMessage = 2131231600;

            // aapt resource value: 2131231601
            public const int lblTitleSelectedFleet = 2131231601;

            // aapt resource value: 2131231142
            public const int left = 2131231142;

            // aapt resource value: 2131231143
            public const int light = 2131231143;

            // aapt resource value: 2131231144
            public const int line1 = 2131231144;

            // aapt resource value: 2131231602
            public const int line101 = 2131231602;

            // aapt resource value: 2131231603
            public const int line102 = 2131231603;

            // aapt resource value: 2131231604
            public const int line11 = 2131231604;

            // aapt resource value: 2131231605
            public const int line111 = 2131231605;

            // aapt resource value: 2131231606
            public const int line112 = 2131231606;

            // aapt resource value: 2131231607
            public const int line12 = 2131231607;

            // aapt resource value: 2131231608
            public const int line121 = 2131231608;

            // aapt resource value: 2131231609
            public const int line122 = 2131231609;

            // aapt resource value: 2131231610
            public const int line21 = 2131231610;

            // aapt resource value: 2131231611
            public const int line22 = 2131231611;

            // aapt resource value: 2131231145
            public const int line3 = 2131231145;

            // aapt resource value: 2131231612
            public const int line31 = 2131231612;

            // aapt resource value: 2131231613
            public const int line32 = 2131231613;

            // aapt resource value: 2131231614
            public const int line41 = 2131231614;

            // aapt resource value: 2131231615
            public const int line42 = 2131231615;

            // aapt resource value: 2131231616
            public const int line51 = 2131231616;

            // aapt resource value: 2131231617
            public const int line52 = 2131231617;

            // aapt resource value: 2131231618
            public const int line61 = 2131231618;

            // aapt resource value: 2131231619
            public const int line62 = 2131231619;

            // aapt resource value: 2131231620
            public const int line71 = 2131231620;

            // aapt resource value: 2131231621
            public const int line72 = 2131231621;

            // aapt resource value: 2131231622
            public const int line81 = 2131231622;

            // aapt resource value: 2131231623
            public const int line82 = 2131231623;

            // aapt resource value: 2131231624
            public const int line91 = 2131231624;

            // aapt resource value: 2131231625
            public const int line92 = 2131231625;

            // aapt resource value: 2131231626
            public const int linearParentFrgLiveMap = 2131231626;

            // aapt resource value: 2131231627
            public const int linearTripCounter = 2131231627;

            // aapt resource value: 2131231146
            public const int listMode = 2131231146;

            // aapt resource value: 2131231147
            public const int list_item = 2131231147;

            // aapt resource value: 2131231628
            public const int listView = 2131231628;

            // aapt resource value: 2131231629
            public const int listviewDivider = 2131231629;

            // aapt resource value: 2131231630
            public const int listViewLayout = 2131231630;

            // aapt resource value: 2131231631
            public const int live_gauge_image_container = 2131231631;

            // aapt resource value: 2131231632
            public const int live_gauges_unit_address_container = 2131231632;

            // aapt resource value: 2131231633
            public const int live_gauges_unit_name_container = 2131231633;

            // aapt resource value: 2131231634
            public const int live_generator_bgGraphicGenertor = 2131231634;

            // aapt resource value: 2131231635
            public const int live_generator_btnContainer = 2131231635;

            // aapt resource value: 2131231636
            public const int live_generator_containerCurrent = 2131231636;

            // aapt resource value: 2131231637
            public const int live_generator_containerCurrentBorder = 2131231637;

            // aapt resource value: 2131231638
            public const int live_generator_containerFrequency = 2131231638;

            // aapt resource value: 2131231639
            public const int live_generator_containerFrequencyBorder1 = 2131231639;

            // aapt resource value: 2131231640
            public const int live_generator_containerFrequencyBorder2 = 2131231640;

            // aapt resource value: 2131231641
            public const int live_generator_containerFrequencyBorder3 = 2131231641;

            // aapt resource value: 2131231642
            public const int live_generator_containerVoltage = 2131231642;

            // aapt resource value: 2131231643
            public const int live_generator_containerVoltageBorder = 2131231643;

            // aapt resource value: 2131231644
            public const int live_generator_icon_battery = 2131231644;

            // aapt resource value: 2131231645
            public const int live_generator_icon_contact = 2131231645;

            // aapt resource value: 2131231646
            public const int live_generator_icon_coolant_temp = 2131231646;

            // aapt resource value: 2131231647
            public const int live_generator_icon_frequency = 2131231647;

            // aapt resource value: 2131231648
            public const int live_generator_icon_fuel = 2131231648;

            // aapt resource value: 2131231649
            public const int live_generator_icon_mode = 2131231649;

            // aapt resource value: 2131231650
            public const int live_generator_icon_phase_current = 2131231650;

            // aapt resource value: 2131231651
            public const int live_generator_icon_phase_voltage = 2131231651;

            // aapt resource value: 2131231652
            public const int live_generator_icon_rpm = 2131231652;

            // aapt resource value: 2131231653
            public const int live_generator_icon_working_hours = 2131231653;

            // aapt resource value: 2131231654
            public const int live_generator_txt_battery = 2131231654;

            // aapt resource value: 2131231655
            public const int live_generator_txt_fuel = 2131231655;

            // aapt resource value: 2131231656
            public const int live_generator_txt_working_hours = 2131231656;

            // aapt resource value: 2131231657
            public const int live_generator_txtContact = 2131231657;

            // aapt resource value: 2131231658
            public const int live_generator_txtCoolant = 2131231658;

            // aapt resource value: 2131231659
            public const int live_generator_txtFrequency = 2131231659;

            // aapt resource value: 2131231660
            public const int live_generator_txtMode = 2131231660;

            // aapt resource value: 2131231661
            public const int live_generator_txtPhaseCurrent = 2131231661;

            // aapt resource value: 2131231662
            public const int live_generator_txtPhaseVoltage = 2131231662;

            // aapt resource value: 2131231663
            public const int live_generator_txtRpm = 2131231663;

            // aapt resource value: 2131231664
            public const int live_generator_unitMessage = 2131231664;

            // aapt resource value: 2131231665
            public const int live_generator_unitMessageBorder = 2131231665;

            // aapt resource value: 2131231666
            public const int live_generator_unitStatus = 2131231666;

            // aapt resource value: 2131231667
            public const int live_generator_unitStatusBorder = 2131231667;

            // aapt resource value: 2131231668
            public const int live_unit_icon_container = 2131231668;

            // aapt resource value: 2131231669
            public const int liveCellLine = 2131231669;

            // aapt resource value: 2131231670
            public const int llMetaData = 2131231670;

            // aapt resource value: 2131231671
            public const int lLstSecGray = 2131231671;

            // aapt resource value: 2131231672
            public const int lLstSecTopBar = 2131231672;

            // aapt resource value: 2131231673
            public const int loadingView = 2131231673;

            // aapt resource value: 2131231674
            public const int lockOnUnit = 2131231674;

            // aapt resource value: 2131231675
            public const int mapView = 2131231675;

            // aapt resource value: 2131231148
            public const int masked = 2131231148;

            // aapt resource value: 2131231149
            public const int media_actions = 2131231149;

            // aapt resource value: 2131231150
            public const int message = 2131231150;

            // aapt resource value: 2131230725
            public const int META = 2131230725;

            // aapt resource value: 2131231151
            public const int middle = 2131231151;

            // aapt resource value: 2131231152
            public const int mini = 2131231152;

            // aapt resource value: 2131231153
            public const int mtrl_child_content_container = 2131231153;

            // aapt resource value: 2131231154
            public const int mtrl_internal_children_alpha_tag = 2131231154;

            // aapt resource value: 2131231155
            public const int multiply = 2131231155;

            // aapt resource value: 2131231156
            public const int navigation_header_container = 2131231156;

            // aapt resource value: 2131231157
            public const int never = 2131231157;

            // aapt resource value: 2131231158
            public const int none = 2131231158;

            // aapt resource value: 2131231159
            public const int normal = 2131231159;

            // aapt resource value: 2131231160
            public const int notification_background = 2131231160;

            // aapt resource value: 2131231161
            public const int notification_main_column = 2131231161;

            // aapt resource value: 2131231162
            public const int notification_main_column_container = 2131231162;

            // aapt resource value: 2131231676
            public const int otherVersionMessage = 2131231676;

            // aapt resource value: 2131231163
            public const int outline = 2131231163;

            // aapt resource value: 2131231164
            public const int parallax = 2131231164;

            // aapt resource value: 2131231165
            public const int parentPanel = 2131231165;

            // aapt resource value: 2131231166
            public const int parent_matrix = 2131231166;

            // aapt resource value: 2131231167
            public const int pin = 2131231167;

            // aapt resource value: 2131231168
            public const int progress_circular = 2131231168;

            // aapt resource value: 2131231169
            public const int progress_horizontal = 2131231169;

            // aapt resource value: 2131231677
            public const int progressBar = 2131231677;

            // aapt resource value: 2131231678
            public const int progressGatherInfo = 2131231678;

            // aapt resource value: 2131231170
            public const int r1 = 2131231170;

            // aapt resource value: 2131231171
            public const int r10 = 2131231171;

            // aapt resource value: 2131231172
            public const int r11 = 2131231172;

            // aapt resource value: 2131231173
            public const int r12 = 2131231173;

            // aapt resource value: 2131231174
            public const int r2 = 2131231174;

            // aapt resource value: 2131231175
            public const int r3 = 2131231175;

            // aapt resource value: 2131231176
            public const int r4 = 2131231176;

            // aapt resource value: 2131231177
            public const int r5 = 2131231177;

            // aapt resource value: 2131231178
            public const int r6 = 2131231178;

            // aapt resource value: 2131231179
            public const int r7 = 2131231179;

            // aapt resource value: 2131231180
            public const int r8 = 2131231180;

            // aapt resource value: 2131231181
            public const int r9 = 2131231181;

            // aapt resource value: 2131231182
            public const int radio = 2131231182;

            // aapt resource value: 2131231679
            public const int rcyHint = 2131231679;

            // aapt resource value: 2131231680
            public const int recyclerView = 2131231680;

            // aapt resource value: 2131231183
            public const int right = 2131231183;

            // aapt resource value: 2131231184
            public const int right_icon = 2131231184;

            // aapt resource value: 2131231185
            public const int right_side = 2131231185;

            // aapt resource value: 2131231681
            public const int rlSingleUnitTitle = 2131231681;

            // aapt resource value: 2131231682
            public const int rootSearch = 2131231682;

            // aapt resource value: 2131231683
            public const int rpmGauge = 2131231683;

            // aapt resource value: 2131231684
            public const int rpmIcon = 2131231684;

            // aapt resource value: 2131231685
            public const int rpmLabel = 2131231685;

            // aapt resource value: 2131231686
            public const int rpmType = 2131231686;

            // aapt resource value: 2131231186
            public const int satellite = 2131231186;

            // aapt resource value: 2131231687
            public const int save_counter_line = 2131231687;

            // aapt resource value: 2131231187
            public const int save_image_matrix = 2131231187;

            // aapt resource value: 2131231188
            public const int save_non_transition_alpha = 2131231188;

            // aapt resource value: 2131231189
            public const int save_scale_type = 2131231189;

            // aapt resource value: 2131231190
            public const int screen = 2131231190;

            // aapt resource value: 2131231191
            public const int scroll = 2131231191;

            // aapt resource value: 2131231195
            public const int scrollable = 2131231195;

            // aapt resource value: 2131231192
            public const int scrollIndicatorDown = 2131231192;

            // aapt resource value: 2131231193
            public const int scrollIndicatorUp = 2131231193;

            // aapt resource value: 2131231194
            public const int scrollView = 2131231194;

            // aapt resource value: 2131231196
            public const int search_badge = 2131231196;

            // aapt resource value: 2131231197
            public const int search_bar = 2131231197;

            // aapt resource value: 2131231198
            public const int search_button = 2131231198;

            // aapt resource value: 2131231199
            public const int search_close_btn = 2131231199;

            // aapt resource value: 2131231200
            public const int search_edit_frame = 2131231200;

            // aapt resource value: 2131231201
            public const int search_go_btn = 2131231201;

            // aapt resource value: 2131231202
            public const int search_mag_icon = 2131231202;

            // aapt resource value: 2131231203
            public const int search_plate = 2131231203;

            // aapt resource value: 2131231204
            public const int search_src_text = 2131231204;

            // aapt resource value: 2131231205
            public const int search_voice_btn = 2131231205;

            // aapt resource value: 2131231688
            public const int SearchTextBG = 2131231688;

            // aapt resource value: 2131231207
            public const int selected = 2131231207;

            // aapt resource value: 2131231206
            public const int select_dialog_listview = 2131231206;

            // aapt resource value: 2131231689
            public const int sepLine1 = 2131231689;

            // aapt resource value: 2131231690
            public const int sepLine11 = 2131231690;

            // aapt resource value: 2131231691
            public const int sepLine2 = 2131231691;

            // aapt resource value: 2131231692
            public const int sepLine22 = 2131231692;

            // aapt resource value: 2131231693
            public const int sepLine3 = 2131231693;

            // aapt resource value: 2131231694
            public const int sepLine33 = 2131231694;

            // aapt resource value: 2131230726
            public const int SHIFT = 2131230726;

            // aapt resource value: 2131231208
            public const int shortcut = 2131231208;

            // aapt resource value: 2131231209
            public const int showCustom = 2131231209;

            // aapt resource value: 2131231210
            public const int showHome = 2131231210;

            // aapt resource value: 2131231211
            public const int showTitle = 2131231211;

            // aapt resource value: 2131230728
            public const int SimpleListAdapter_Layout = 2131230728;

            // aapt resource value: 2131230729
            public const int SimpleListAdapter_TextView = 2131230729;

            // aapt resource value: 2131231212
            public const int smallLabel = 2131231212;

            // aapt resource value: 2131231213
            public const int snackbar_action = 2131231213;

            // aapt resource value: 2131231214
            public const int snackbar_text = 2131231214;

            // aapt resource value: 2131231215
            public const int snap = 2131231215;

            // aapt resource value: 2131231216
            public const int snapMargins = 2131231216;

            // aapt resource value: 2131231217
            public const int spacer = 2131231217;

            // aapt resource value: 2131231695
            public const int speedGauge = 2131231695;

            // aapt resource value: 2131231696
            public const int speedIcon = 2131231696;

            // aapt resource value: 2131231697
            public const int speedLabel = 2131231697;

            // aapt resource value: 2131231698
            public const int speedType = 2131231698;

            // aapt resource value: 2131231218
            public const int split_action_bar = 2131231218;

            // aapt resource value: 2131231219
            public const int src_atop = 2131231219;

            // aapt resource value: 2131231220
            public const int src_in = 2131231220;

            // aapt resource value: 2131231221
            public const int src_over = 2131231221;

            // aapt resource value: 2131231222
            public const int standard = 2131231222;

            // aapt resource value: 2131231223
            public const int start = 2131231223;

            // aapt resource value: 2131231224
            public const int status_bar_latest_event_content = 2131231224;

            // aapt resource value: 2131231225
            public const int stretch = 2131231225;

            // aapt resource value: 2131231226
            public const int submenuarrow = 2131231226;

            // aapt resource value: 2131231227
            public const int submit_area = 2131231227;

            // aapt resource value: 2131230727
            public const int SYM = 2131230727;

            // aapt resource value: 2131231228
            public const int tabMode = 2131231228;

            // aapt resource value: 2131231229
            public const int tag_transition_group = 2131231229;

            // aapt resource value: 2131231230
            public const int tag_unhandled_key_event_manager = 2131231230;

            // aapt resource value: 2131231231
            public const int tag_unhandled_key_listeners = 2131231231;

            // aapt resource value: 2131231699
            public const int talnotecLogo = 2131231699;

            // aapt resource value: 2131231232
            public const int terrain = 2131231232;

            // aapt resource value: 2131231233
            public const int test = 2131231233;

            // aapt resource value: 2131231234
            public const int text = 2131231234;

            // aapt resource value: 2131231235
            public const int text2 = 2131231235;

            // aapt resource value: 2131231700
            public const int textContainer = 2131231700;

            // aapt resource value: 2131231240
            public const int textinput_counter = 2131231240;

            // aapt resource value: 2131231241
            public const int textinput_error = 2131231241;

            // aapt resource value: 2131231242
            public const int textinput_helper_text = 2131231242;

            // aapt resource value: 2131231236
            public const int textSpacerNoButtons = 2131231236;

            // aapt resource value: 2131231237
            public const int textSpacerNoTitle = 2131231237;

            // aapt resource value: 2131231238
            public const int textStart = 2131231238;

            // aapt resource value: 2131231239
            public const int text_input_password_toggle = 2131231239;

            // aapt resource value: 2131231701
            public const int textViewDistance = 2131231701;

            // aapt resource value: 2131231702
            public const int textViewEndAddress = 2131231702;

            // aapt resource value: 2131231703
            public const int textViewLabel = 2131231703;

            // aapt resource value: 2131231704
            public const int textViewLabelResult = 2131231704;

            // aapt resource value: 2131231705
            public const int textViewStartAddress = 2131231705;

            // aapt resource value: 2131231706
            public const int textViewTimeStamp = 2131231706;

            // aapt resource value: 2131231707
            public const int textViewTitle = 2131231707;

            // aapt resource value: 2131231243
            public const int time = 2131231243;

            // aapt resource value: 2131231244
            public const int title = 2131231244;

            // aapt resource value: 2131231245
            public const int titleDividerNoCustom = 2131231245;

            // aapt resource value: 2131231246
            public const int title_template = 2131231246;

            // aapt resource value: 2131231708
            public const int tlHeaderLinear = 2131231708;

            // aapt resource value: 2131231247
            public const int toolbar = 2131231247;

            // aapt resource value: 2131231248
            public const int top = 2131231248;

            // aapt resource value: 2131231249
            public const int topPanel = 2131231249;

            // aapt resource value: 2131231250
            public const int touch_outside = 2131231250;

            // aapt resource value: 2131231251
            public const int transition_current_scene = 2131231251;

            // aapt resource value: 2131231252
            public const int transition_layout_save = 2131231252;

            // aapt resource value: 2131231253
            public const int transition_position = 2131231253;

            // aapt resource value: 2131231254
            public const int transition_scene_layoutid_cache = 2131231254;

            // aapt resource value: 2131231255
            public const int transition_transform = 2131231255;

            // aapt resource value: 2131231709
            public const int tvLabelControlOff = 2131231709;

            // aapt resource value: 2131231710
            public const int tvLabelControlOn = 2131231710;

            // aapt resource value: 2131231711
            public const int tvLabelGeneratorActions = 2131231711;

            // aapt resource value: 2131231712
            public const int tvLabelGeneratorControl = 2131231712;

            // aapt resource value: 2131231713
            public const int tvLabelLastSuccessfulUpdate = 2131231713;

            // aapt resource value: 2131231714
            public const int tvLabelModeAuto = 2131231714;

            // aapt resource value: 2131231715
            public const int tvLabelModeOff = 2131231715;

            // aapt resource value: 2131231716
            public const int tvModeManual = 2131231716;

            // aapt resource value: 2131231717
            public const int tvResetAlerts = 2131231717;

            // aapt resource value: 2131231718
            public const int tvTitleUnitName = 2131231718;

            // aapt resource value: 2131231719
            public const int txtConnecting = 2131231719;

            // aapt resource value: 2131231720
            public const int txtHere = 2131231720;

            // aapt resource value: 2131231721
            public const int txtPowerAfterEveryTrip = 2131231721;

            // aapt resource value: 2131231256
            public const int uniform = 2131231256;

            // aapt resource value: 2131231257
            public const int unlabeled = 2131231257;

            // aapt resource value: 2131231258
            public const int up = 2131231258;

            // aapt resource value: 2131231259
            public const int useLogo = 2131231259;

            // aapt resource value: 2131231260
            public const int viewAccountOK_layout = 2131231260;

            // aapt resource value: 2131231261
            public const int viewAccountOk_Loader = 2131231261;

            // aapt resource value: 2131231262
            public const int viewAccountOk_txtTopLabel = 2131231262;

            // aapt resource value: 2131231264
            public const int viewAccountSettings_btnBack = 2131231264;

            // aapt resource value: 2131231265
            public const int viewAccountSettings_btnForward = 2131231265;

            // aapt resource value: 2131231266
            public const int viewAccountSettings_btnNext = 2131231266;

            // aapt resource value: 2131231267
            public const int viewAccountSettings_editTextLanguage = 2131231267;

            // aapt resource value: 2131231268
            public const int viewAccountSettings_editTextOrganization = 2131231268;

            // aapt resource value: 2131231269
            public const int viewAccountSettings_editTextProvider = 2131231269;

            // aapt resource value: 2131231270
            public const int viewAccountSettings_imgLoader = 2131231270;

            // aapt resource value: 2131231271
            public const int viewAccountSettings_labelLanguage = 2131231271;

            // aapt resource value: 2131231272
            public const int viewAccountSettings_labelOrganization = 2131231272;

            // aapt resource value: 2131231273
            public const int viewAccountSettings_labelProvider = 2131231273;

            // aapt resource value: 2131231263
            public const int viewAccountSettings_Relativelayout = 2131231263;

            // aapt resource value: 2131231274
            public const int viewAccountSettings_txtTopLabel = 2131231274;

            // aapt resource value: 2131231722
            public const int viewColoredStripLine = 2131231722;

            // aapt resource value: 2131231275
            public const int viewForceLogin_BtnDismiss = 2131231275;

            // aapt resource value: 2131231276
            public const int viewForceLogin_BtnUpdate = 2131231276;

            // aapt resource value: 2131231277
            public const int viewForceLogin_ImgPerson = 2131231277;

            // aapt resource value: 2131231278
            public const int viewForceLogin_labelTxtMsg = 2131231278;

            // aapt resource value: 2131231723
            public const int viewLine = 2131231723;

            // aapt resource value: 2131231724
            public const int viewLineBottom = 2131231724;

            // aapt resource value: 2131231725
            public const int viewLineTop = 2131231725;

            // aapt resource value: 2131231279
            public const int viewList_appBarLayout = 2131231279;

            // aapt resource value: 2131231280
            public const int viewList_customToolbar = 2131231280;

            // aapt resource value: 2131231281
            public const int viewList_customToolbarExpanded = 2131231281;

            // aapt resource value: 2131231282
            public const int viewList_editTextSearch = 2131231282;

            // aapt resource value: 2131231283
            public const int viewList_imgSearchIcon = 2131231283;

            // aapt resource value: 2131231284
            public const int viewList_scroll = 2131231284;

            // aapt resource value: 2131231285
            public const int viewList_toolbar = 2131231285;

            // aapt resource value: 2131231286
            public const int viewList_viewList = 2131231286;

            // aapt resource value: 2131231726
            public const int viewLogin_background = 2131231726;

            // aapt resource value: 2131231288
            public const int viewLogin_btnLogin = 2131231288;

            // aapt resource value: 2131231727
            public const int viewLogin_button_continue = 2131231727;

            // aapt resource value: 2131231289
            public const int viewLogin_editTextPassword = 2131231289;

            // aapt resource value: 2131231290
            public const int viewLogin_editTextPasswordInvalid = 2131231290;

            // aapt resource value: 2131231291
            public const int viewLogin_editTextUsername = 2131231291;

            // aapt resource value: 2131231292
            public const int viewLogin_editTextUsernameInvalid = 2131231292;

            // aapt resource value: 2131231728
            public const int viewLogin_forgotPassword = 2131231728;

            // aapt resource value: 2131231729
            public const int viewLogin_ib_password_error = 2131231729;

            // aapt resource value: 2131231730
            public const int viewLogin_ib_password_input = 2131231730;

            // aapt resource value: 2131231731
            public const int viewLogin_ib_password_text = 2131231731;

            // aapt resource value: 2131231732
            public const int viewLogin_ib_username_error = 2131231732;

            // aapt resource value: 2131231733
            public const int viewLogin_ib_username_input = 2131231733;

            // aapt resource value: 2131231734
            public const int viewLogin_ib_username_text = 2131231734;

            // aapt resource value: 2131231735
            public const int viewLogin_imageView = 2131231735;

            // aapt resource value: 2131231293
            public const int viewLogin_imgLoader = 2131231293;

            // aapt resource value: 2131231294
            public const int viewLogin_imgLogo = 2131231294;

            // aapt resource value: 2131231295
            public const int viewLogin_labelForgotPassword = 2131231295;

            // aapt resource value: 2131231296
            public const int viewLogin_labelPassword = 2131231296;

            // aapt resource value: 2131231297
            public const int viewLogin_labelUsername = 2131231297;

            // aapt resource value: 2131231736
            public const int viewLogin_logo = 2131231736;

            // aapt resource value: 2131231287
            public const int viewLogin_Relativelayout = 2131231287;

            // aapt resource value: 2131231299
            public const int viewMainFrame_appBarLayout = 2131231299;

            // aapt resource value: 2131231300
            public const int viewMainFrame_bottomBorder = 2131231300;

            // aapt resource value: 2131231301
            public const int viewMainFrame_bottomNav = 2131231301;

            // aapt resource value: 2131231302
            public const int viewMainFrame_bottomNavButton1 = 2131231302;

            // aapt resource value: 2131231303
            public const int viewMainFrame_bottomNavButton2 = 2131231303;

            // aapt resource value: 2131231304
            public const int viewMainFrame_bottomNavButton3 = 2131231304;

            // aapt resource value: 2131231305
            public const int viewMainFrame_bottomNavButton4 = 2131231305;

            // aapt resource value: 2131231306
            public const int viewMainFrame_bottomNavMenu1 = 2131231306;

            // aapt resource value: 2131231307
            public const int viewMainFrame_bottomNavMenu2 = 2131231307;

            // aapt resource value: 2131231308
            public const int viewMainFrame_bottomNavMenu3 = 2131231308;

            // aapt resource value: 2131231309
            public const int viewMainFrame_bottomNavMenu4 = 2131231309;

            // aapt resource value: 2131231310
            public const int viewMainFrame_bottomNavSeperator = 2131231310;

            // aapt resource value: 2131231311
            public const int viewMainFrame_btnOpenTimeSpan = 2131231311;

            // aapt resource value: 2131231312
            public const int viewMainFrame_btnSandwatch = 2131231312;

            // aapt resource value: 2131231313
            public const int viewMainFrame_btnScreen = 2131231313;

            // aapt resource value: 2131231314
            public const int viewMainFrame_btnSearch = 2131231314;

            // aapt resource value: 2131231315
            public const int viewMainFrame_btnSettings = 2131231315;

            // aapt resource value: 2131231316
            public const int viewMainFrame_btnSettingsIcon = 2131231316;

            // aapt resource value: 2131231317
            public const int viewMainFrame_btnSeven = 2131231317;

            // aapt resource value: 2131231318
            public const int viewMainFrame_btnThirty = 2131231318;

            // aapt resource value: 2131231319
            public const int viewMainFrame_btnThreeDots = 2131231319;

            // aapt resource value: 2131231320
            public const int viewMainFrame_grid = 2131231320;

            // aapt resource value: 2131231321
            public const int viewMainFrame_imgSandwatch = 2131231321;

            // aapt resource value: 2131231322
            public const int viewMainFrame_imgSearchIcon = 2131231322;

            // aapt resource value: 2131231323
            public const int viewMainFrame_imgSelectedAsset = 2131231323;

            // aapt resource value: 2131231324
            public const int viewMainFrame_imgThreeDots = 2131231324;

            // aapt resource value: 2131231325
            public const int viewMainFrame_mainManageAndAlertsFrmae = 2131231325;

            // aapt resource value: 2131231326
            public const int viewMainFrame_mainMapFrame = 2131231326;

            // aapt resource value: 2131231327
            public const int viewMainFrame_openTimeSpanSeven = 2131231327;

            // aapt resource value: 2131231328
            public const int viewMainFrame_openTimeSpanThirty = 2131231328;

            // aapt resource value: 2131231329
            public const int viewMainFrame_popupBackground = 2131231329;

            // aapt resource value: 2131231330
            public const int viewMainFrame_popupBlackBackground = 2131231330;

            // aapt resource value: 2131231331
            public const int viewMainFrame_popupCaption = 2131231331;

            // aapt resource value: 2131231332
            public const int viewMainFrame_progressBarAnim = 2131231332;

            // aapt resource value: 2131231298
            public const int viewMainFrame_RelativePopup = 2131231298;

            // aapt resource value: 2131231333
            public const int viewMainFrame_relativeToolbarLayout = 2131231333;

            // aapt resource value: 2131231334
            public const int viewMainFrame_settings = 2131231334;

            // aapt resource value: 2131231335
            public const int viewMainFrame_settingsText = 2131231335;

            // aapt resource value: 2131231336
            public const int viewMainFrame_toolbarTitle = 2131231336;

            // aapt resource value: 2131231337
            public const int viewPermissions_btnGotIt = 2131231337;

            // aapt resource value: 2131231338
            public const int viewPermissions_linkMoreInfo = 2131231338;

            // aapt resource value: 2131231339
            public const int viewPopup_progressBar = 2131231339;

            // aapt resource value: 2131231340
            public const int viewPopup_txtCaption = 2131231340;

            // aapt resource value: 2131231341
            public const int viewSearchListItem_extended_extraText = 2131231341;

            // aapt resource value: 2131231342
            public const int viewSearchListItem_extended_frame = 2131231342;

            // aapt resource value: 2131231343
            public const int viewSearchListItem_extended_id = 2131231343;

            // aapt resource value: 2131231344
            public const int viewSearchListItem_extended_txtName = 2131231344;

            // aapt resource value: 2131231345
            public const int viewSearchListItem_extended_type = 2131231345;

            // aapt resource value: 2131231348
            public const int viewSearch_btnApplyFilter = 2131231348;

            // aapt resource value: 2131231349
            public const int viewSearch_btnCollapseExpand = 2131231349;

            // aapt resource value: 2131231350
            public const int viewSearch_btnFilterActiveUnits = 2131231350;

            // aapt resource value: 2131231351
            public const int viewSearch_btnFilterDisconnectedUnits = 2131231351;

            // aapt resource value: 2131231352
            public const int viewSearch_btnFilterOffUnits = 2131231352;

            // aapt resource value: 2131231353
            public const int viewSearch_btnFilters = 2131231353;

            // aapt resource value: 2131231354
            public const int viewSearch_btnScreen = 2131231354;

            // aapt resource value: 2131231346
            public const int viewSearch_CancelFilterButton = 2131231346;

            // aapt resource value: 2131231355
            public const int viewSearch_cancelFilterHoverButton = 2131231355;

            // aapt resource value: 2131231356
            public const int viewSearch_customToolbar = 2131231356;

            // aapt resource value: 2131231357
            public const int viewSearch_editTextSearch = 2131231357;

            // aapt resource value: 2131231358
            public const int viewSearch_filterFleets = 2131231358;

            // aapt resource value: 2131231359
            public const int viewSearch_filterGroups = 2131231359;

            // aapt resource value: 2131231360
            public const int viewSearch_filterSeperator0 = 2131231360;

            // aapt resource value: 2131231361
            public const int viewSearch_filterSeperator1 = 2131231361;

            // aapt resource value: 2131231362
            public const int viewSearch_filterSeperator2 = 2131231362;

            // aapt resource value: 2131231363
            public const int viewSearch_filterUnits = 2131231363;

            // aapt resource value: 2131231364
            public const int viewSearch_frame = 2131231364;

            // aapt resource value: 2131231365
            public const int viewSearch_id = 2131231365;

            // aapt resource value: 2131231366
            public const int viewSearch_imgCollapseExpand = 2131231366;

            // aapt resource value: 2131231367
            public const int viewSearch_imgFilterActive = 2131231367;

            // aapt resource value: 2131231368
            public const int viewSearch_imgFilterActiveUnits = 2131231368;

            // aapt resource value: 2131231369
            public const int viewSearch_imgFilterDisconnected = 2131231369;

            // aapt resource value: 2131231370
            public const int viewSearch_imgFilterDisconnectedUnits = 2131231370;

            // aapt resource value: 2131231371
            public const int viewSearch_imgFilterOff = 2131231371;

            // aapt resource value: 2131231372
            public const int viewSearch_imgFilterOffUnits = 2131231372;

            // aapt resource value: 2131231373
            public const int viewSearch_imgFilters = 2131231373;

            // aapt resource value: 2131231374
            public const int viewSearch_recyclerView = 2131231374;

            // aapt resource value: 2131231347
            public const int viewSearch_Seperator = 2131231347;

            // aapt resource value: 2131231375
            public const int viewSearch_textViewSearch = 2131231375;

            // aapt resource value: 2131231376
            public const int viewSearch_txtFilterBy = 2131231376;

            // aapt resource value: 2131231377
            public const int viewSearch_txtName = 2131231377;

            // aapt resource value: 2131231378
            public const int viewSearch_type = 2131231378;

            // aapt resource value: 2131231380
            public const int viewSplash_poweredBy = 2131231380;

            // aapt resource value: 2131231381
            public const int viewSplash_progressBar = 2131231381;

            // aapt resource value: 2131231379
            public const int viewSplash_Relative = 2131231379;

            // aapt resource value: 2131231382
            public const int viewSplash_txtConntecting = 2131231382;

            // aapt resource value: 2131231383
            public const int viewSplash_watermark = 2131231383;

            // aapt resource value: 2131231385
            public const int viewTempLogin_btnBack = 2131231385;

            // aapt resource value: 2131231386
            public const int viewTempLogin_btnLogin = 2131231386;

            // aapt resource value: 2131231387
            public const int viewTempLogin_editTextPassword = 2131231387;

            // aapt resource value: 2131231388
            public const int viewTempLogin_editTextPasswordInvalid = 2131231388;

            // aapt resource value: 2131231389
            public const int viewTempLogin_editTextUsername = 2131231389;

            // aapt resource value: 2131231390
            public const int viewTempLogin_editTextUsernameInvalid = 2131231390;

            // aapt resource value: 2131231391
            public const int viewTempLogin_imgLoader = 2131231391;

            // aapt resource value: 2131231392
            public const int viewTempLogin_imgLogo = 2131231392;

            // aapt resource value: 2131231393
            public const int viewTempLogin_labelPassword = 2131231393;

            // aapt resource value: 2131231394
            public const int viewTempLogin_labelUsername = 2131231394;

            // aapt resource value: 2131231384
            public const int viewTempLogin_Relativelayout = 2131231384;

            // aapt resource value: 2131231395
            public const int viewTempLogin_txtAutoLogin = 2131231395;

            // aapt resource value: 2131231396
            public const int view_offset_helper = 2131231396;

            // aapt resource value: 2131231397
            public const int visible = 2131231397;

            // aapt resource value: 2131231737
            public const int voltageGauge = 2131231737;

            // aapt resource value: 2131231738
            public const int voltageIcon = 2131231738;

            // aapt resource value: 2131231739
            public const int voltageLabel = 2131231739;

            // aapt resource value: 2131231740
            public const int voltageType = 2131231740;

            // aapt resource value: 2131231741
            public const int vwGraphArea = 2131231741;

            // aapt resource value: 2131231742
            public const int vwHorizontalLeftArrow = 2131231742;

            // aapt resource value: 2131231743
            public const int vwHorizontalRightArrow = 2131231743;

            // aapt resource value: 2131231744
            public const int vwVerticalLeftArrow = 2131231744;

            // aapt resource value: 2131231745
            public const int vwVerticalRightArrow = 2131231745;

            // aapt resource value: 2131231398
            public const int wide = 2131231398;

            // aapt resource value: 2131231399
            public const int withText = 2131231399;

            // aapt resource value: 2131231400
            public const int wrap_content = 2131231400;
        }
    }
}
#pragma warning restore 1591
