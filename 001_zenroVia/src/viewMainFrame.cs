/*
 * Hosts the app's main screen: a top bar, a bottom bar of four tab labels, and two content
 * containers into which frgAnalytics, frgLiveMap, frgGeneratorActions or frgAssetEvents are
 * swapped through support-library fragment transactions. OnCreate sizes every view on a
 * ControlsManager grid built from clsSystem.LayoutGrid and then wires the click handlers. OnResume
 * replays the tab stored in clsSystem.CurrentMainPage, sends the user back to viewSplash when
 * zonTreeManager.DynamicList is empty, and subscribes to clsSystem.LiveTimerElapsed; OnPause
 * undoes that subscription. Popup groups tagged "time span", "settings" and "dialog screen" fade
 * in on demand and are hidden together when the shared fade-out ends, while public static members
 * and OnTimeSpanChange carry the screen's state to other classes.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Java.Lang;
using x_Android;
using x_commonFENNORIO;
using jalleLio;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace zenroVia
{
    /// <summary>
    /// Registered as an Android activity that is locked to portrait, so rotation never recreates it
    /// and the span-based sizes set once in addControls are only computed for one orientation.
    /// </summary>
    [Activity(Label = "viewMainFrame", Theme = "@style/Hamburger", ScreenOrientation = ScreenOrientation.Portrait)]
    public class viewMainFrame : Android.Support.V7.App.AppCompatActivity
    {
        /// <summary>
        /// Foreground flag shared with other classes. OnPause sets it false, and OnResume sets it
        /// true only after the tree-list check passes, so a resume that restarts at viewSplash
        /// leaves it false.
        /// </summary>
        public static BoolWrapper isVisible = new BoolWrapper();

        /// <summary>
        /// The two ranges the top-bar toggle chooses between; click_sevenTimeSpan and
        /// click_thirtyTimeSpan write the matching value.
        /// </summary>
        public enum eTimeSpan { seven, thirty, }
        /// <summary>
        /// Inside this class the name TimeSpan resolves to this static property, so System.TimeSpan
        /// has to be written in full here. It is reset to thirty on every OnCreate.
        /// </summary>
        public static eTimeSpan TimeSpan { get; set; }

        /// <summary>
        /// Written only by liveTimerElapsed, on every tick equal to 9, from
        /// CustomerSuccess.getStringTimeStamp; it is assigned whichever page is showing.
        /// </summary>
        public static string LastVisibleTimeStamp;
        /// <summary>
        /// Assigned to this in OnCreate, so static code can reach the most recently created
        /// instance of the screen.
        /// </summary>
        public static viewMainFrame viewMainFrameRef = null;
        public static bool _isWelcomeAnalytics = true;

        /// <summary>
        /// Raised after a range button is tapped and only after TimeSpan is already updated. The
        /// constructor argument is true for the thirty button and false for the seven button.
        /// </summary>
        public event EventHandler<viewMainFrameTimeSpanChange> OnTimeSpanChange;

        /// <summary>
        /// These two flags record which popup was opened last; click_ThreeDots and
        /// click_TimeSpanSelection each set one and clear the other, and hideOnScreenButtons reads
        /// them to decide what to animate out.
        /// </summary>
        bool _showLogoutButton;
        bool _showTimeSpanButton;
        /// <summary>
        /// Tracks whether the debug grid lines are showing; it starts false to match addGrid, which
        /// hides them.
        /// </summary>
        bool _showGrid;
        /// <summary>
        /// True from the end of OnCreate until OnResume has replayed the current tab. While it is
        /// set, reportSwitchingFragment logs nothing, because OnCreate has already logged the
        /// screen enter.
        /// </summary>
        bool _onCreateWasCalled;

        /// <summary>
        /// Created in addControls. Every later lookup goes through its indexer or typed getters by
        /// resource id, so a view must be Added before any code indexes it.
        /// </summary>
        ControlsManager _controlManager;
        /// <summary>
        /// Created on the first visit to the trips tab and reused on later visits. The other three
        /// tabs build a new fragment every time.
        /// </summary>
        frgLiveMap _liveMap;

        /// <summary>
        /// The order of the steps matters. SetContentView must run before addControls calls
        /// FindViewById, and addControls must run before any method that indexes _controlManager.
        /// setFonts runs after addControls and addGrid so it reaches every registered view. No
        /// fragment is committed here; the first content is loaded when OnResume replays the
        /// current tab.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // SetStatusBarColor only exists from API 21, so older devices keep the theme's status
            // bar.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                // DrawsSystemBarBackgrounds must be set first for the colour below to take effect.
                Window.SetStatusBarColor(sColor.talnotec_darkGreen);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.viewMainFrame);
            viewMainFrameRef = this;

            // Starts at thirty, which matches adjustTimeSpanBackground(false) a few lines below,
            // where the thirty toggle gets the filled background.
            TimeSpan = eTimeSpan.thirty;

            // This is the page marker kept on clsSystem. Click_logout moves it to
            // notInViewMainFrame before logging out.
            clsSystem.CurrentPage = clsEnums.eCurrentFragmentInViewPager.analytics;
            // Triggers a live update once on creation; the sandwatch button triggers the same call
            // on demand.
            clsSystem.UpdateLive();
            addControls();
            adjustTimeSpanBackground(false);
            addGrid();
            setFonts();
            loadData();
            registerControlsToEvents();
            // The top-bar buttons chosen here depend on clsSystem.CurrentMainPage, which OnCreate
            // does not set. OnResume then replays the stored page and corrects the checked tab.
            setNavChecked(Resource.Id.imgHome);

            // The "update" extra defaults to false, so the summary refresh runs only when the
            // starting intent asks for it explicitly.
            var isAnalyticsUserRequest = Intent.GetBooleanExtra("update",false);
            if (isAnalyticsUserRequest)
            {
                updateSummary();
            }

            _onCreateWasCalled = true;
            // The page logged here is whatever clsSystem.CurrentMainPage already holds, not
            // necessarily analytics, because only CurrentPage was set above.
            clsSystem.CustomerSuccess.AddScreenEvent(CustomerSuccess.eScreenEvent._screenEnter, clsSystem.CurrentMainPage.ToString());
        }

        /// <summary>
        /// The base handler is never called here, so Back never simply finishes the activity. The
        /// override awaits the dialog, and only a confirmed result closes the application.
        /// </summary>
        public override async void OnBackPressed()
        {
            // The three strings are the message, the title and the text of the confirming option.
            // The boolean result decides whether to close.
            bool userConfirmed = await clsSystem.showDialogWithMessageAsync(this, clsApplication.AppContext.GetString(Resource.String.close_app_message),
                                                                      clsApplication.AppContext.GetString(Resource.String.logout_dialog_title),
                                                                      clsApplication.AppContext.GetString(Resource.String.logout_option_yes));
            if (userConfirmed) CloseApplication();
        }

        /// <summary>
        /// Registers and sizes every view of the layout. The numeric arguments follow the pattern
        /// of the debug lines in addGrid: line21 at (1, 2, 12, 0.01) is a full-width hairline on
        /// row 2, and line22 at (2, 1, 0.01, 12) is a full-height line on column 2. The optional
        /// last string tags a view into a group that ShowHideControls can toggle as a whole.
        /// </summary>
        void addControls()
        {
            // Every Add, span conversion and indexer below is relative to clsSystem.LayoutGrid.
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);


            // The top bar is added without coordinates and then given a height of exactly one row,
            // heightBySpan(1).
            _controlManager.Add(FindViewById<LinearLayout>(Resource.Id.lLstSecTopBar));
            ((LinearLayout)_controlManager[Resource.Id.lLstSecTopBar]).LayoutParameters.Height = _controlManager.heightBySpan(1);
            _controlManager.Add(1.5, 1, 0.5, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<ImageButton>(Resource.Id.btnQSearch));
            // The icon follows clsSystem.SelectedObjectType: "f", "g" and "u" pick their own
            // bitmap. Any other value, including null, falls to the default and gets the fleet
            // icon.
            _controlManager.Add(2.9, 1.5, 1, ControlsManager.eLayoutOptions.squareByWidth, FindViewById<ImageView>(Resource.Id.imgTitleIcon));
            switch (clsSystem.SelectedObjectType)
            {
                case "f": _controlManager.ImageView(Resource.Id.imgTitleIcon).SetImageBitmap(sBitmap.img_fleet_icon_regular); break;
                case "g": _controlManager.ImageView(Resource.Id.imgTitleIcon).SetImageBitmap(sBitmap.img_group_icon_regular); break;
                case "u": _controlManager.ImageView(Resource.Id.imgTitleIcon).SetImageBitmap(sBitmap.img_unit_icon_regular); break;
                default: _controlManager.ImageView(Resource.Id.imgTitleIcon).SetImageBitmap(sBitmap.img_fleet_icon_regular); break;
            }

            _controlManager.Add(3.5, 1, 6.7, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<TextView>(Resource.Id.lblTitleSelectedFleet));
            _controlManager.Add(1, 1, 8, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<TextView>(Resource.Id.lblTitleMessage));
            // The 7/30 toggles and the range button share the "timeSpanButtons" tag, so
            // setNavChecked can show or hide all three at once.
            _controlManager.Add(11, 1.5,0.4, ControlsManager.eLayoutOptions.squareByHeight, FindViewById<ToggleButton>(Resource.Id.btnSevenTopBar), "timeSpanButtons");
            _controlManager.Add(11.6, 1.5, 0.4, ControlsManager.eLayoutOptions.squareByHeight, FindViewById<ToggleButton>(Resource.Id.btnThirtyTopBar), "timeSpanButtons");
            _controlManager.Add(10.7, 1, 1.3, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<Button>(Resource.Id.btnTimeSpan), "timeSpanButtons");
            // The sandwatch image and its button are tagged "refresh". They start hidden and are
            // swapped with "timeSpanButtons" whenever the tab changes.
            _controlManager.Add(11.6, 1.5, 0.3,20,36, FindViewById<ImageView>(Resource.Id.imgSandwatch), "refresh");
            _controlManager.Add(10.7, 1, 1.3, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<Button>(Resource.Id.btnSandwatch), "refresh");
            _controlManager.ShowHideControls(false, "refresh");
            _controlManager.Add(12.5, 1.5, 0.1, 0.4, ControlsManager.eLayoutOptions.aspectRatioWidthFix, FindViewById<ImageView>(Resource.Id.imgSeparation));
            // Opens the settings popup through click_ThreeDots.
            _controlManager.Add(12, 1, 1, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<Button>(Resource.Id.btnOnScreen));

            // The popup range buttons are tagged "time span". They are shown by
            // click_TimeSpanSelection and hidden when the fade-out in hideOnScreenButtons ends.
            _controlManager.Add(7.1, 2.6, 1.95, ControlsManager.eLayoutOptions.squareByWidth, FindViewById<Button>(Resource.Id.btnSeven), "time span");
            _controlManager.Add(9.3, 2.6, 1.95, ControlsManager.eLayoutOptions.squareByWidth, FindViewById<Button>(Resource.Id.btnThirty), "time span");
            // This full 12 by 12 button sits behind the popups. Tapping anywhere on it calls
            // click_OnScreen, which dismisses whichever popup is open.
            _controlManager.Add(1, 1, 12, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<Button>(Resource.Id.btnScreen), "dialog screen");
            // The four "settings" views appear together, but only btnLogout is animated in and
            // out; the rest appear and vanish instantly.
            _controlManager.Add(7, 2, 5, 0.6, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<Button>(Resource.Id.btnDoSettings), "settings");
            _controlManager.Add(8.1, 2, 3.5, 0.6, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<Button>(Resource.Id.lblLogout), "settings");
            _controlManager.Add(7.5, 2.3, 0.5, 0.5, ControlsManager.eLayoutOptions.aspectRatioWidthFix, FindViewById<ImageView>(Resource.Id.imgLogout), "settings");
            _controlManager.Add(7, 2, 4, 0.6, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<Button>(Resource.Id.btnLogout), "settings");
            _controlManager.SetFont(_controlManager.TextView(Resource.Id.lblLogout), sTypeface.FontBold);
            // heightBySpan returns the same pixel units used for layout heights, so the size is
            // applied with ComplexUnitType.Px. The label text is therefore 0.35 of a row tall on
            // every screen.
            float logoutTextSize = _controlManager.heightBySpan(0.35);
            // Turning off font padding keeps the text inside that 0.35-row height.
            _controlManager.TextView(Resource.Id.lblLogout).SetIncludeFontPadding(false);
            _controlManager.TextView(Resource.Id.lblLogout).SetTextSize(ComplexUnitType.Px,logoutTextSize);
            // All three popup groups start hidden.
            _controlManager.ShowHideControls(false, "time span");
            _controlManager.ShowHideControls(false, "dialog screen");
            _controlManager.ShowHideControls(false, "settings");

            _controlManager.Add(1, 1.98, 12, 0.02, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<FrameLayout>(Resource.Id.lLstSecGray));
            // The two content containers are each 10 rows tall and start Gone. Each tab handler
            // makes one visible and hides the other: FrameLayoutTreeOpen holds frgLiveMap, and
            // linearParentFrgLiveMap holds the other three fragments.
            _controlManager.Add(FindViewById<FrameLayout>(Resource.Id.FrameLayoutTreeOpen));
            _controlManager.Add(FindViewById<LinearLayout>(Resource.Id.linearParentFrgLiveMap));
            _controlManager[Resource.Id.FrameLayoutTreeOpen].LayoutParameters.Height = _controlManager.heightBySpan(10);
            _controlManager[Resource.Id.FrameLayoutTreeOpen].Visibility=ViewStates.Gone;
            _controlManager[Resource.Id.linearParentFrgLiveMap].LayoutParameters.Height = _controlManager.heightBySpan(10);
            _controlManager[Resource.Id.linearParentFrgLiveMap].Visibility = ViewStates.Gone;

            // In the bottom bar each label is 3 spans wide at columns 1, 4, 7 and 10, filling all
            // 12 columns. Each 0.8-wide toggle icon starts 1.5 spans into its label, for example
            // 2.5 inside the 1 to 4 slot. Only the labels get click handlers.
            _controlManager.Add(1, 12, 12, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.bottom_navigation_area));
            _controlManager.Add(2.5, 12.5, 0.8, ControlsManager.eLayoutOptions.squareByWidth, FindViewById<ToggleButton>(Resource.Id.imgHome));
            _controlManager.Add(1, 12, 3, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<TextView>(Resource.Id.imgHomeText));
            _controlManager.Add(5.5, 12.5, 0.8, ControlsManager.eLayoutOptions.squareByWidth, FindViewById<ToggleButton>(Resource.Id.imgTrips));
            _controlManager.Add(4, 12, 3, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<TextView>(Resource.Id.imgTripsText));
            _controlManager.Add(8.5, 12.5, 0.8, ControlsManager.eLayoutOptions.squareByWidth, FindViewById<ToggleButton>(Resource.Id.imgGenActions));
            _controlManager.Add(7, 12, 3, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<TextView>(Resource.Id.imgGenActionText));
            _controlManager.Add(11.5, 12.5, 0.8, ControlsManager.eLayoutOptions.squareByWidth, FindViewById<ToggleButton>(Resource.Id.imgAlerts));
            _controlManager.Add(10, 12, 3, 1, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<TextView>(Resource.Id.imgAlertText));
            _controlManager.Add(1,12,12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<ImageView>(Resource.Id.imgTitleSeparation));

            // Added without coordinates, so these keep the sizes from the layout file.
            _controlManager.Add(FindViewById<FrameLayout>(Resource.Id.loadingView));
            _controlManager.Add(FindViewById<LinearLayout>(Resource.Id.linearTripCounter));

            // This is the card shown inside loadingView, carrying the progress message and the
            // spinner.
            _controlManager.Add(7,7,7,1.7, ControlsManager.eLayoutOptions.aspectRatioWidthFix, FindViewById<LinearLayout>(Resource.Id.alertView));

            GradientDrawable alertBackground = clsSystem.getRectangleBackground(sColor.talnotec_black, sColor.my_white);
            // The corner radius is 1.5 column widths, converted to pixels by widthBySpan.
            alertBackground.SetCornerRadius(_controlManager.widthBySpan(1.5));
            ((LinearLayout)_controlManager[Resource.Id.alertView]).Background = alertBackground;

            _controlManager.Add(7, 6.9, 6, 1, ControlsManager.eLayoutOptions.aspectRatioWidthFix, FindViewById<TextView>(Resource.Id.progressGatherInfo));
            // This is the default message. click_Search and updateSummary overwrite it before
            // showing loadingView.
            _controlManager.TextView(Resource.Id.progressGatherInfo).Text = "Please wait, gathering info..";

            _controlManager.Add(7, 7.4, 0.5, ControlsManager.eLayoutOptions.squareByWidth, FindViewById<ImageView>(Resource.Id.circular_image_progress));
            RotateAnimation ro = AnimationManager.Rotation;
            // Restart makes each repeat begin again from the first angle instead of reversing.
            ro.RepeatMode = RepeatMode.Restart;
            _controlManager[Resource.Id.circular_image_progress].StartAnimation(ro);

            // Starts Gone. Later code switches it between Visible and Invisible.
            _controlManager[Resource.Id.loadingView].Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Builds two fresh drawables on each call and gives the filled one to the chosen toggle
        /// and the white one to the other. Passing true fills seven; passing false fills thirty.
        /// </summary>
        void adjustTimeSpanBackground(bool isSevenFilled)
        {
            GradientDrawable filledBackground = clsSystem.getRectangleBackground(sColor.talnotec_darkGreen, sColor.talnotec_lightGreen);
            GradientDrawable whiteBackground = clsSystem.getRectangleBackground(sColor.talnotec_darkGreen, sColor.my_white);
            if (isSevenFilled){
                _controlManager[Resource.Id.btnSevenTopBar].Background = filledBackground;
                _controlManager[Resource.Id.btnThirtyTopBar].Background = whiteBackground;
                return;
            }
            _controlManager[Resource.Id.btnSevenTopBar].Background = whiteBackground;
            _controlManager[Resource.Id.btnThirtyTopBar].Background = filledBackground;
        }

        /// <summary>
        /// Places 12 horizontal and 12 vertical hairlines on the grid as a layout aid. They are
        /// hidden at once, and only Click_settings toggles them afterwards.
        /// </summary>
        void addGrid()
        {
            _controlManager.Add(1, 1, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line11));
            _controlManager.Add(1, 2, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line21));
            _controlManager.Add(1, 3, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line31));
            _controlManager.Add(1, 4, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line41));
            _controlManager.Add(1, 5, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line51));
            _controlManager.Add(1, 6, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line61));
            _controlManager.Add(1, 7, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line71));
            _controlManager.Add(1, 8, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line81));
            _controlManager.Add(1, 9, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line91));
            _controlManager.Add(1, 10, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line101));
            _controlManager.Add(1, 11, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line111));
            _controlManager.Add(1, 12, 12, 0.01, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line121));

            _controlManager.Add(1, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line12));
            _controlManager.Add(2, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line22));
            _controlManager.Add(3, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line32));
            _controlManager.Add(4, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line42));
            _controlManager.Add(5, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line52));
            _controlManager.Add(6, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line62));
            _controlManager.Add(7, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line72));
            _controlManager.Add(8, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line82));
            _controlManager.Add(9, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line92));
            _controlManager.Add(10, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line102));
            _controlManager.Add(11, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line112));
            _controlManager.Add(12, 1, 0.01, 12, ControlsManager.eLayoutOptions.aspectRatioHeightFix, FindViewById<LinearLayout>(Resource.Id.line122));
            hideGrid();
        }

        /// <summary>
        /// Makes all 24 lines from addGrid visible. hideGrid below is its exact inverse.
        /// </summary>
        void showGrid()
        {
            _controlManager[Resource.Id.line11].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line21].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line31].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line41].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line51].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line61].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line71].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line81].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line91].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line101].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line111].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line121].Visibility =ViewStates.Visible;

            _controlManager[Resource.Id.line12].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line22].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line32].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line42].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line52].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line62].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line72].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line82].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line92].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line102].Visibility =ViewStates.Visible;
            _controlManager[Resource.Id.line112].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.line122].Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Invisible, unlike Gone, keeps each line's place in the layout, so hiding the grid never
        /// shifts other views.
        /// </summary>
        void hideGrid()
        {
            _controlManager[Resource.Id.line11].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line21].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line31].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line41].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line51].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line61].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line71].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line81].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line91].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line101].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line111].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line121].Visibility = ViewStates.Invisible;

            _controlManager[Resource.Id.line12].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line22].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line32].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line42].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line52].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line62].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line72].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line82].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line92].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line102].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line112].Visibility = ViewStates.Invisible;
            _controlManager[Resource.Id.line122].Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// This undoes what OnResume sets up. Removing a handler that was never added is a no-op
        /// for C# events, so the unsubscribe is harmless when OnResume returned early.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            isVisible.Val = false;
            clsSystem.CustomerSuccess.AddScreenEvent(CustomerSuccess.eScreenEvent._screenLeave, clsSystem.CurrentMainPage.ToString());
            clsSystem.LiveTimerElapsed -= liveTimerElapsed;
            // The timer is paused only after this screen has stopped listening to it.
            clsSystem.PauseUpdateLiveTimer();
        }

        /// <summary>
        /// Rebuilds the current tab on every resume, since OnCreate commits no fragment. On the
        /// first resume after OnCreate the replay logs nothing. On a later resume it logs a leave
        /// and an enter for the same page, after the leave OnPause already logged.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            // A CurrentMainPage value not listed here loads no fragment, so both containers stay
            // as they are, Gone after a fresh OnCreate.
            switch (clsSystem.CurrentMainPage)
            {
                case clsEnums.eCurrentMainPage.analytics: Clicked_navHome(this, new EventArgs()); break;
                case clsEnums.eCurrentMainPage.live: Clicked_navTrips(this, new EventArgs()); break;
                case clsEnums.eCurrentMainPage.generatorActions: Clicked_navGeneratorActions(this, new EventArgs()); break;
                case clsEnums.eCurrentMainPage.alerts: Clicked_navAlerts(this, new EventArgs()); break;
            }
            // From here on every tab change is a user action and is reported to CustomerSuccess.
            _onCreateWasCalled = false;

            // With no tree data, the app starts viewSplash and ends the process instead of showing
            // an empty main screen.
            if (zonTreeManager.DynamicList == null || zonTreeManager.DynamicList.Count == 0)
            {
                
                var viewSplashIntent = new Intent(ApplicationContext, typeof(viewSplash));
                // NewTask is required because the activity is started from the application context
                // rather than from an activity.
                viewSplashIntent.AddFlags(ActivityFlags.NewTask);
                        ApplicationContext.StartActivity(viewSplashIntent);
                if (ApplicationContext is viewMainFrame) { var activity = ApplicationContext as viewMainFrame; activity.Finish(); }
                // Ends the process outright. The return below also skips the timer subscription
                // and the visibility flag.
                Runtime.GetRuntime().Exit(0);
                return;
            }
            // Paired with the unsubscribe in OnPause, so the handler is attached once per resume.
            clsSystem.LiveTimerElapsed += liveTimerElapsed;
            isVisible.Val = true;

            // The SelectedFleet text from loadData stays in place when SelectedItemName is null or
            // empty.
            if (!string.IsNullOrEmpty(clsSystem.SelectedItemName))
            {
                _controlManager.TextView(Resource.Id.lblTitleSelectedFleet).Text = clsSystem.SelectedItemName;
            }
        }

        /// <summary>
        /// A single 100-unit fade-out is started only on the popup that was opened, and its end
        /// handlers hide all three groups. If neither flag is set, the animation never starts and
        /// the groups stay as they are. The handlers are attached after StartAnimation, which still
        /// works because the animation only runs on later frames.
        /// </summary>
        void hideOnScreenButtons()
        {
            Animation fadeOut = AnimationManager.Scale_And_Fade_Out(this, 100);
            if (_showLogoutButton) _controlManager.StartAnimation(fadeOut, Resource.Id.btnLogout);
            if (_showTimeSpanButton) _controlManager.StartAnimation(fadeOut, Resource.Id.btnSeven, Resource.Id.btnThirty);
            fadeOut.AnimationEnd += (ev, ee) => _controlManager.ShowHideControls(false, "time span");
            fadeOut.AnimationEnd += (ev, ee) => _controlManager.ShowHideControls(false, "settings");
            fadeOut.AnimationEnd += (ev, ee) => _controlManager.ShowHideControls(false, "dialog screen");
        }

        void clearNavCheckedState()
        {
            _controlManager.ToggleButton(Resource.Id.imgHome).Checked = false;
            _controlManager.ToggleButton(Resource.Id.imgTrips).Checked = false;
            _controlManager.ToggleButton(Resource.Id.imgGenActions).Checked = false;
            _controlManager.ToggleButton(Resource.Id.imgAlerts).Checked = false;
        }

        /// <summary>
        /// Behaves like a radio group: all four tab toggles are cleared, then only id is checked.
        /// Callers must set clsSystem.CurrentMainPage first, because it decides which top-bar group
        /// appears.
        /// </summary>
        void setNavChecked(int id)
        {
            clearNavCheckedState();
            _controlManager.ToggleButton(id).Checked = true;
            // The analytics page shows the 7/30 selector, and every other page shows the sandwatch
            // refresh instead.
            if (clsSystem.CurrentMainPage == clsEnums.eCurrentMainPage.analytics)
            {
                _controlManager.ShowHideControls(true, "timeSpanButtons");
                _controlManager.ShowHideControls(false, "refresh");
            }
            else
            {
                _controlManager.ShowHideControls(false, "timeSpanButtons");
                _controlManager.ShowHideControls(true, "refresh");
            }
        }

        /// <summary>
        /// Spins the sandwatch once through 360 degrees with a duration argument of 500. It is used
        /// by the manual refresh and by timer tick 9.
        /// </summary>
        private void AnimateSandwatchRotation()
        {
            Animation rotate = AnimationManager.Rotate(360, 500, false);
            _controlManager[Resource.Id.imgSandwatch].StartAnimation(rotate);
        }

        /// <summary>
        /// Tab switching is wired to the four label views; the toggle icons only reflect state
        /// through setNavChecked.
        /// </summary>
        private void registerControlsToEvents()
        {
            _controlManager.Button(Resource.Id.btnTimeSpan).Click += click_TimeSpanSelection;
            _controlManager.Button(Resource.Id.btnSandwatch).Click += click_SandwatchRefresh;
            _controlManager.Button(Resource.Id.btnOnScreen).Click += click_ThreeDots;
            _controlManager.Button(Resource.Id.lblTitleMessage).Click += click_Search;
            _controlManager.Button(Resource.Id.btnScreen).Click += click_OnScreen;
            _controlManager.Button(Resource.Id.btnSeven).Click += click_sevenTimeSpan;
            _controlManager.Button(Resource.Id.btnThirty).Click += click_thirtyTimeSpan;
            _controlManager.Button(Resource.Id.btnLogout).Click += Click_logout;
            _controlManager.Button(Resource.Id.imgHomeText).Click += Clicked_navHome;
            _controlManager.Button(Resource.Id.imgTripsText).Click += Clicked_navTrips;
            _controlManager.Button(Resource.Id.imgGenActionText).Click += Clicked_navGeneratorActions;
            _controlManager.Button(Resource.Id.imgAlertText).Click += Clicked_navAlerts;
        }

        /// <summary>
        /// Gives visual feedback with the spin, then asks for the same live update OnCreate
        /// triggers.
        /// </summary>
        void click_SandwatchRefresh(object sender, EventArgs e)
        {
            AnimateSandwatchRotation();
            clsSystem.UpdateLive();
        }

        /// <summary>
        /// UI changes are posted with RunOnUiThread, so the handler can be raised from any thread.
        /// On the analytics page the image is left alone. Otherwise, when online, odd ticks 1 to 9
        /// step through five sandwatch frames and even ticks keep the current one. Tick 9 also
        /// spins, and ticks outside 1 to 9 change nothing.
        /// </summary>
        private void liveTimerElapsed(object sender, UpdateLiveEventsArgs e)
        {
            RunOnUiThread(() =>
            {
                if (clsSystem.CurrentMainPage != clsEnums.eCurrentMainPage.analytics)
                {
                    if (clsSystem.HasActiveInternetConnection)
                    {
                        _controlManager.ImageView(Resource.Id.imgSandwatch).LayoutParameters = sLayout.sandwatchRegular;
                        switch (e.Tick)
                        {
                            case 1: _controlManager.ImageView(Resource.Id.imgSandwatch).SetImageBitmap(sBitmap.img_sand_watch1); break;
                            case 2: break;
                            case 3: _controlManager.ImageView(Resource.Id.imgSandwatch).SetImageBitmap(sBitmap.img_sand_watch2); break;
                            case 4: break;
                            case 5: _controlManager.ImageView(Resource.Id.imgSandwatch).SetImageBitmap(sBitmap.img_sand_watch3); break;
                            case 6: break;
                            case 7: _controlManager.ImageView(Resource.Id.imgSandwatch).SetImageBitmap(sBitmap.img_sand_watch4); break;
                            case 8: break;
                            case 9: _controlManager.ImageView(Resource.Id.imgSandwatch).SetImageBitmap(sBitmap.img_sand_watch5);
                                    AnimateSandwatchRotation(); break;
                        }
                    }
                    else
                    {
                        // When offline, the no-connection layout and image replace the animation
                        // whatever the tick.
                        _controlManager.ImageView(Resource.Id.imgSandwatch).LayoutParameters = sLayout.sandwatchNoConnection;
                        _controlManager.ImageView(Resource.Id.imgSandwatch).SetImageBitmap(sBitmap.img_sandwatch_no_connection);
                    }
                }
           });
            // Runs on the calling thread, outside the UI block, and on every page, stamping the
            // time of each completed nine-tick cycle.
            if (e.Tick == 9) LastVisibleTimeStamp = CustomerSuccess.getStringTimeStamp();
        }

        /// <summary>
        /// When offline, the search screen is not opened; loadingView shows "Searching network.."
        /// for 3000 ms (Handler.PostDelayed counts milliseconds) and then becomes Invisible. When
        /// online, viewSearch opens with slide animations. Either way the analytics animation is
        /// switched off first.
        /// </summary>
        void click_Search(object sender, EventArgs e)
        {
            frgAnalytics.IsAnimateOn = false;
            if (!clsSystem.HasActiveInternetConnection)
            {
                _controlManager.TextView(Resource.Id.progressGatherInfo).Text = "Searching network..";
                _controlManager[Resource.Id.loadingView].Visibility = ViewStates.Visible;
                Handler handler = new Handler();
                handler.PostDelayed(() => { RunOnUiThread(()=>_controlManager[Resource.Id.loadingView].Visibility = ViewStates.Invisible); }, 3000);
            }
            else
            {
                var newIntent = new Intent(this, typeof(viewSearch));
                StartActivity(newIntent);
                OverridePendingTransition(Resource.Animation.slide_in_up, Resource.Animation.slide_in_down_2);
            }
        }

        /// <summary>
        /// The steps run in order: restyle the toggles, store the range, dismiss the popup, then
        /// notify. Subscribers therefore already read TimeSpan as thirty, and the event argument is
        /// true.
        /// </summary>
        void click_thirtyTimeSpan(object sender, EventArgs e)
        {
            adjustTimeSpanBackground(false);
            TimeSpan = eTimeSpan.thirty;
            click_OnScreen(sender, e);
            OnTimeSpanChange?.Invoke(this, new viewMainFrameTimeSpanChange(true));
        }

        /// <summary>
        /// Mirror of the thirty handler: the seven toggle is filled, TimeSpan becomes seven and the
        /// event argument is false.
        /// </summary>
        void click_sevenTimeSpan(object sender, EventArgs e)
        {
            adjustTimeSpanBackground(true);
            TimeSpan = eTimeSpan.seven;
            click_OnScreen(sender, e);
            OnTimeSpanChange?.Invoke(this, new viewMainFrameTimeSpanChange(false));
        }

        void click_OnScreen(object sender, EventArgs e)
        {
            hideOnScreenButtons();
        }

        /// <summary>
        /// Marks the range popup as the open one so hideOnScreenButtons animates the right views.
        /// The backdrop appears without animation, and only btnSeven and btnThirty fade in.
        /// </summary>
        void click_TimeSpanSelection(object sender, EventArgs e)
        {
            _showTimeSpanButton = true;
            _showLogoutButton = false;
            Animation fadeIn = AnimationManager.Scale_And_Fade_In(this, 100);
            _controlManager.ShowHideControls(true, "time span");
            _controlManager.ShowHideControls(true, "dialog screen");
            _controlManager.StartAnimation(fadeIn, Resource.Id.btnSeven, Resource.Id.btnThirty);
        }

        /// <summary>
        /// Marks the settings popup as open. All settings views and the backdrop appear at once,
        /// but only btnLogout fades in, matching what hideOnScreenButtons fades out.
        /// </summary>
        void click_ThreeDots(object sender, EventArgs e)
        {
            _showLogoutButton = true;
            _showTimeSpanButton = false;
            Animation fadeIn = AnimationManager.Scale_And_Fade_In(this, 100);
            _controlManager.ShowHideControls(true, "settings");
            _controlManager.ShowHideControls(true, "dialog screen");
            _controlManager.StartAnimation(fadeIn, Resource.Id.btnLogout);
        }

        /// <summary>
        /// The report runs before CurrentMainPage changes, so the leave event names the old page. A
        /// new frgAnalytics replaces whatever linearParentFrgLiveMap held, and setNavChecked then
        /// brings back the 7/30 buttons.
        /// </summary>
        void Clicked_navHome(object sender, EventArgs e)
        {
            reportSwitchingFragment(clsEnums.eCurrentMainPage.analytics);
            clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.analytics;
            _controlManager[Resource.Id.FrameLayoutTreeOpen].Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.linearParentFrgLiveMap].Visibility = ViewStates.Visible;
            FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.linearParentFrgLiveMap, new frgAnalytics());
            transaction.Commit();
            setNavChecked(Resource.Id.imgHome);
        }

        /// <summary>
        /// The live page uses the other container, with a white background, and always the same
        /// frgLiveMap instance.
        /// </summary>
        void Clicked_navTrips(object sender, EventArgs e)
        {
            reportSwitchingFragment(clsEnums.eCurrentMainPage.live);
            clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.live;
            _controlManager[Resource.Id.FrameLayoutTreeOpen].Visibility = ViewStates.Visible;
            _controlManager[Resource.Id.linearParentFrgLiveMap].Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.FrameLayoutTreeOpen].SetBackgroundColor(sColor.my_white);
            setNavChecked(Resource.Id.imgTrips);
            if (_liveMap == null)
            _liveMap = new frgLiveMap();
            
            var transaction = SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.FrameLayoutTreeOpen, _liveMap);
            transaction.Commit();
        }

        /// <summary>
        /// Same pattern as the home tab, with a new frgGeneratorActions each time.
        /// </summary>
        void Clicked_navGeneratorActions(object sender, EventArgs e)
        {
            reportSwitchingFragment(clsEnums.eCurrentMainPage.generatorActions);
            clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.generatorActions;
            _controlManager[Resource.Id.FrameLayoutTreeOpen].Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.linearParentFrgLiveMap].Visibility = ViewStates.Visible;
            FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.linearParentFrgLiveMap, new frgGeneratorActions());
            transaction.Commit();
            setNavChecked(Resource.Id.imgGenActions);
        }

        /// <summary>
        /// Same pattern as the home tab, with a new frgAssetEvents each time.
        /// </summary>
        void Clicked_navAlerts(object sender, EventArgs e)
        {
            reportSwitchingFragment(clsEnums.eCurrentMainPage.alerts);
            clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.alerts;
            _controlManager[Resource.Id.FrameLayoutTreeOpen].Visibility = ViewStates.Gone;
            _controlManager[Resource.Id.linearParentFrgLiveMap].Visibility = ViewStates.Visible;
            FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.linearParentFrgLiveMap, new frgAssetEvents());
            transaction.Commit();
            setNavChecked(Resource.Id.imgAlerts);
        }

        /// <summary>
        /// The settings popup is dismissed before the dialog opens. A refused dialog leaves the
        /// screen unchanged, while a confirmed one marks the page as left before clsSystem.Logout
        /// runs.
        /// </summary>
        async void Click_logout(object sender, EventArgs e)
        {
            hideOnScreenButtons();
            bool userConfirmed = await clsSystem.showDialogWithMessageAsync(this, clsApplication.AppContext.GetString(Resource.String.logout_screen_message),
                                                                      clsApplication.AppContext.GetString(Resource.String.logout_dialog_title),
                                                                      clsApplication.AppContext.GetString(Resource.String.logout_option_yes));
            if (userConfirmed)
            {
                clsSystem.CurrentPage = clsEnums.eCurrentFragmentInViewPager.notInViewMainFrame;
                clsSystem.Logout(this,true);
            }
        }

        /// <summary>
        /// Flips the debug grid between shown and hidden, then dismisses any open popup.
        /// </summary>
        void Click_settings(object sender, EventArgs e)
        {
            if (_showGrid) hideGrid();
            else showGrid();
            _showGrid = !_showGrid;
            hideOnScreenButtons();
        }

        /// <summary>
        /// Logs a leave for the current page and an enter for gotoPage. Going from analytics to
        /// alerts logs leave "analytics" then enter "alerts". Re-tapping the active tab logs a
        /// leave and an enter for the same page.
        /// </summary>
        void reportSwitchingFragment(clsEnums.eCurrentMainPage gotoPage)
        {
            if (_onCreateWasCalled) return;
            clsSystem.CustomerSuccess.AddScreenEvent(CustomerSuccess.eScreenEvent._screenLeave, clsSystem.CurrentMainPage.ToString());
            clsSystem.CustomerSuccess.AddScreenEvent(CustomerSuccess.eScreenEvent._screenEnter, gotoPage.ToString());
        }

        /// <summary>
        /// Fills the title from clsSystem.State.SelectedFleet. OnResume may replace it with
        /// SelectedItemName.
        /// </summary>
        void loadData()
        {
            _controlManager.TextView(Resource.Id.lblTitleSelectedFleet).Text = clsSystem.State.SelectedFleet;
        }

        /// <summary>
        /// Walks every view registered so far and applies the Light typeface, so it must run after
        /// all Add calls it should reach.
        /// </summary>
        void setFonts()
        {
            foreach (var ctrls in _controlManager.Controls)
            {
                _controlManager.SetFont(ctrls.Value, sTypeface.Light);
            }
        }

        /// <summary>
        /// Does nothing unless frgAnalytics.IsAvailable is true. On success it re-enables the
        /// analytics animation and hides loadingView. On failure it shows an error, then after 3000
        /// ms hides loadingView and leaves the screen. Any exception is swallowed, leaving
        /// loadingView as it was when the exception occurred.
        /// </summary>
        async void updateSummary()
        {
            if (!frgAnalytics.IsAvailable)
            {
                return;
            }
            try
            {
                _controlManager.TextView(Resource.Id.progressGatherInfo).Text = "Gathering analytics..";
                _controlManager[Resource.Id.loadingView].Visibility = ViewStates.Visible;

                // Sends the selected object's type and id, both read from clsSystem at call time.
                var isSuccess = await webAPIManager.UpdateSummary(clsSystem.SelectedObjectType, clsSystem.SelectedObjectId, this);
                if (isSuccess)
                {
                    frgAnalytics.IsAnimateOn = true;
                    _controlManager[Resource.Id.loadingView].Visibility = ViewStates.Invisible;
                }
                else
                {
                    _controlManager.TextView(Resource.Id.progressGatherInfo).Text = "Failed to gather info";
                    Handler handler = new Handler();
                    handler.PostDelayed(() => {
                        _controlManager[Resource.Id.loadingView].Visibility = ViewStates.Invisible;
                        // Calls the base Back handling directly, so the confirmation dialog in
                        // this class's override is skipped.
                        base.OnBackPressed();
                    }, 3000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// FinishAffinity finishes this activity and those below it in the task that share its
        /// affinity. The process is then asked to close its main window.
        /// </summary>
        private void CloseApplication()
        {
            FinishAffinity();
            System.Diagnostics.Process.GetCurrentProcess().CloseMainWindow();
        }
    }


}
