/*
 * Launcher activity that gates the app on runtime permissions and then routes the user to search,
 * the main frame, login or a forced upgrade. Each OnResume checks four permissions. If any is
 * denied, it first opens viewPermissions, and once UserGotTheAlert is set it asks the system
 * instead, stopping until the next resume. With all permissions granted it shows the spinner and,
 * after 0 or 3000 ms, checks connectivity, builds the layout grid if the app is not initialised,
 * and logs in.
 */
using Android.App;
using Android.Content;
using Android.OS;
using x_Android;
using System.Threading.Tasks;
using Android.Widget;
using Android.Graphics;
using x_AndroidViews;
using Android.Views.Animations;

namespace zenroVia
{
    [Activity(Icon = "@mipmap/icon", MainLauncher = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class viewSplash : Activity
    {
        public static bool UserGotTheAlert = false;
        /// <summary>
        /// Requested together under code 111, which OnRequestPermissionsResult matches.
        /// </summary>
        public string[] _permissions = { Android.Manifest.Permission.AccessCoarseLocation, Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.WriteExternalStorage, Android.Manifest.Permission.ReadExternalStorage };
        TextView _txtConnecting;
        ImageView _progressBar;
        Animation _progressBarAnim;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.viewSplash);

            //Set fonts
            TextView txtPowerAfterEveryTrip = FindViewById<TextView>(Resource.Id.txtPowerAfterEveryTrip);
            Typeface lightFont = Typeface.CreateFromAsset(Application.Context.Resources.Assets, "font_light.ttf");
            txtPowerAfterEveryTrip.SetTypeface(lightFont, TypefaceStyle.Normal);

            _txtConnecting = FindViewById<TextView>(Resource.Id.txtConnecting);
            _txtConnecting.SetTypeface(lightFont, TypefaceStyle.Normal);

            _progressBar = FindViewById<ImageView>(Resource.Id.progressBar);
            // The spinner rotation, started by validateControls only when the stored state is
            // valid.
            _progressBarAnim = AnimationUtils.LoadAnimation(this, Resource.Drawable.clockwise);

            clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.live;
        }

        private bool checkIfPermissionsAreDenied()
        {
            bool shouldMakeRequest = false;

            foreach (string permission in _permissions)
            {
                // Ends true if any one of the permissions is denied.
                shouldMakeRequest |= (this.CheckSelfPermission(permission) == Android.Content.PM.Permission.Denied);
            }

            return shouldMakeRequest;
        }

        /// <summary>
        /// Contains no await, so the task is already complete when returned. False tells OnResume
        /// to stop, because either viewPermissions was opened or the system prompt is showing.
        /// </summary>
        private async Task<bool> getPermissionIfRequired(Activity activity)
        {
            if (checkIfPermissionsAreDenied())
            {
                if (!UserGotTheAlert)
                {
                    TransitionManager.StartTransition(this, typeof(viewPermissions), TransitionManager.eAnimation.slide);
                    return false;
                }
                else
                {
                    activity.RequestPermissions(_permissions, 111);
                    return false;
                }
            }

            return true;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            switch (requestCode)
            {
                case 111:
                    // Only the first result, coarse location, is checked before data is set up.
                    if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                    {
                        // The system resumes the activity after this result, and that resume
                        // runs the flow on with the data set up here.
                        clsApplication.AppContext.setupData();
                    }
                    break;
            }
        }

       

        protected override async void OnResume()
        {
            base.OnResume();

            if (!await getPermissionIfRequired(this))
            {
                return;
            }

            validateControls();

            clsUserState splashInitializedState = clsSystem.GetState();


            // An initialised state skips the 3000 ms splash delay.
            int ms = splashInitializedState.IsInitialized ? 0 : 3000;


            Handler h = new Handler();
            // The Handler is created on the UI thread, so this callback runs there after OnResume
            // returns.
            h.PostDelayed(async () =>
            {
                if (clsSystem.GetConnectivityStatic(this) == clsEnums.eConnectivityType.none)
                {
                    // Quit exits the process. Network Settings opens the settings, and the flow
                    // below then carries on without checking again.
                    bool userAgreesToGoToSettings = await clsSystem.showDialogWithMessageAsync(this, "We have encounterd a problem while attempting to connect to the cloud, please make sure you are connected to the internet and try again later.", "Quit", "Network Settings");

                    if (!userAgreesToGoToSettings)
                    {
                        this.RunOnUiThread(() =>
                        {
                            System.Environment.Exit(0);
                        });

                        return;
                    }
                    else
                    {
                        clsSystem.goToConnectionSettings(this);
                    }
                }

                clsUserState splashAfter = clsSystem.GetState();
                if (!clsSystem.State.IsInitialized)
                {
                    // The grid uses the root layout's pixel size, which is known only after
                    // layout; this runs later through the Handler.
                    InitGridManager();
                }

                if (splashAfter.ValidateState())
                {

                    bool successfulLogin = await viewLogin.Login(this);


                    if (successfulLogin)
                    {
                        // A SelectedObjectId of "-1" leads to viewSearch; any other value opens
                        // viewMainFrame.
                        if (clsSystem.SelectedObjectId == "-1")
                        {
                            TransitionManager.StartTransition(this, typeof(viewSearch));
                        }
                        else
                        {
                            TransitionManager.StartTransition(this, typeof(viewMainFrame));
                        }
                    }
                    else
                    //User Credentials Were Not Confirmed.
                    {
                        if (!clsSystem.IsVersionSupported)
                        {
                            TransitionManager.StartTransition(this, typeof(viewForceUpgrade));
                        }
                        else
                        {
                            // A failed login on a supported version reopens login with the
                            // Login_failed extra set to true.
                            TransitionManager.StartTransition(this, typeof(viewLogin), extraName: "Login_failed", extraValue: "true");
                        }
                    }
                }
                else
                {
                    //INVALID STATE !! => LET THE USER CONTINUE WITH IT.
                    try
                    {
                        Android.Content.Intent loginIntent = new Android.Content.Intent(this, typeof(viewLogin));

                        // Any exception from starting the activity is swallowed, and the splash
                        // stays on screen.
                        StartActivity(loginIntent);
                        FinishAffinity();
                    }
                    catch (System.Exception)
                    { }



                }
            }, ms);
        }

        /// <summary>
        /// Divides the root layout into the 12 by 12 grid that ControlsManager uses, and stores the
        /// size under ScreenWidth and ScreenHeight.
        /// </summary>
        private void InitGridManager()
        {
            //READ SCREEN WIDTH AND HEIGHT
            RelativeLayout con_RootLayout = (RelativeLayout)FindViewById(Resource.Id.con_RootLayout);

            clsSystem.LayoutGrid = new GridManager(12, 12, con_RootLayout.Width, con_RootLayout.Height);
            clsSystem.DBManager.setKVPair("ScreenWidth", con_RootLayout.Width.ToString());
            clsSystem.DBManager.setKVPair("ScreenHeight", con_RootLayout.Height.ToString());
        }

        /// <summary>
        /// A valid state starts the spinner; otherwise the connecting text and the spinner are both
        /// hidden.
        /// </summary>
        private void validateControls()
        {
            if (clsSystem.State.ValidateState())
            {
                _progressBarAnim.RepeatMode = RepeatMode.Restart;
                _progressBar.StartAnimation(_progressBarAnim);
            }
            else
            {
                _txtConnecting.Visibility = Android.Views.ViewStates.Invisible;
                _progressBar.Visibility = Android.Views.ViewStates.Invisible;
            }
        }
    }
}
