using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using System;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using x_Android;
using x_AndroidViews;
using x_commonFENNORIO;
using jalleLio;
using Activity = Android.App.Activity;

namespace zenroVia
{
    [Activity(Theme = "@style/AppTheme", Icon = "@mipmap/icon", ScreenOrientation = ScreenOrientation.Portrait)]
    public class viewLogin : Activity, View.IOnKeyListener
    {

        private const string LOGIN_BASE_URL_PRODUCTION = "https://login.example/";
        private const string LOGIN_BASE_URL_STAGING = "https://staging-login.example/";
        private const string PASSWORD_RESET_URI = "/UserAuthentication/Default_UserAuthentication?issuer=fennorio";

        private ControlsManager _controlManager;
        private bool _flaggedWrongInput;
        private bool _flaggedContinueButtonPressed;

        public static async Task<bool> Login(Activity activity)
        {
            clsUserState originalState = clsSystem.GetState();
            clsUserState newState = new clsUserState(originalState.Username, "", originalState.Host, originalState.Organization, originalState.Language, true, true, originalState.SelectedFleet);

            bool result = false;

            transferLogin transfer = await webAPIManager.AttemptLogin();

            if ((transfer != null) && (transfer.ResultCode == eResultCode.Valid))
            {
                result = true;
                clsSystem.Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", clsSystem.Token);

                // Post cysanix of login action..
                webAPIManager.PostCustomerSuccess();
                // ..and simulated login
                clsSystem.CustomerSuccess.AddLoginEvent(CustomerSuccess.eLoginEvent.LogIn);

                string selectedObjectType = "f";
                string selectedObjectId = "-1";

                if (!string.IsNullOrEmpty(clsSystem.State.SelectedFleet))
                {
                    clsUserState restoredState = clsSystem.DBManager.getState();

                    if ((newState.Username == restoredState.Username) || (newState.Organization == restoredState.Organization))
                    {
                        // Validate values read from API stored data
                        if (originalState.SelectedFleet.Length >= 2)
                        {
                            selectedObjectType = originalState.SelectedFleet.Substring(0, 1);
                            selectedObjectId = originalState.SelectedFleet.Substring(1).TrimStart(':'); // saved as "u:7" by viewSearch
                            int testId = 0;
                            int.TryParse(selectedObjectId, out testId);

                            if (((selectedObjectType == "f") || (selectedObjectType == "g") || (selectedObjectType == "u")) && (testId != 0))
                            {
                                clsSystem.SelectedObjectType = selectedObjectType;
                                clsSystem.SelectedObjectId = selectedObjectId;
                            }
                            else
                            {
                                selectedObjectType = "f";
                                selectedObjectId = "-1";
                            }
                        }
                    }
                }

                // set last login user name for the state management system
                await clsSystem.DBManager.updateState(newState);
                clsSystem.State = newState; // later saves (viewSearch) keep IsInitialized

                clsSystem.UserCommandsAuthorizationEnabled = await webAPIManager.GetPolicy();

                result = result & await webAPIManager.UpdateSummary(selectedObjectType, selectedObjectId, activity); // Get available objects and initial live data for selected fleet
                result = result & await webAPIManager.GetStructure(activity);

                clsSystem.CurrentMainPage = clsEnums.eCurrentMainPage.live;
                await clsSystem.UpdateLive();

                selectedObjectType = null;
                selectedObjectId = null;
            }
            else if ((transfer != null) && ((int)transfer.ResultCode == 300))
            {
                // Password expired
                clsSystem.IsPasswordExpired = true;
            }

            return result;
        }



        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.viewLogin);

            addControls();
            adjustAppearance();
            registerControlsToEvents();
            setTextFromDB();

            string login_failed = Intent.GetStringExtra("Login_failed");
            if (login_failed == "true")
            {
                _flaggedWrongInput = true;
            }
            else
            {
                _flaggedWrongInput = false;
            }

            validateControls();

            if (clsSystem.IsPasswordExpired)
            {
                showPasswordExpirationAlert();
            }
        }

        private void addControls()
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);

            _controlManager.Add(FindViewById(Resource.Id.viewLogin_background));
            _controlManager.Add(7, 3.3, 5, 1.3, ControlsManager.eLayoutOptions.keepProportions, FindViewById(Resource.Id.viewLogin_logo));

            _controlManager.Add(2, 4.8, 3, 0.5, ControlsManager.eLayoutOptions.ignoreImageSize, FindViewById(Resource.Id.viewLogin_ib_username_text), "light");
            _controlManager.Add(2, 5, 10, 1, ControlsManager.eLayoutOptions.ignoreImageSize, FindViewById(Resource.Id.viewLogin_ib_username_error), "regular");
            _controlManager.Add(2, 5, 10, 1, ControlsManager.eLayoutOptions.ignoreImageSize, FindViewById(Resource.Id.viewLogin_ib_username_input), "regular");

            _controlManager.Add(2, 7.25, 3, 0.5, ControlsManager.eLayoutOptions.ignoreImageSize, FindViewById(Resource.Id.viewLogin_ib_password_text), "light");
            _controlManager.Add(2, 7.45, 10, 1, ControlsManager.eLayoutOptions.ignoreImageSize, FindViewById(Resource.Id.viewLogin_ib_password_error), "regular");
            _controlManager.Add(2, 7.45, 10, 1, ControlsManager.eLayoutOptions.ignoreImageSize, FindViewById(Resource.Id.viewLogin_ib_password_input), "regular");

            // last two digits of language code for iso2 i.e.: Java.Util.Locale.Default.ISO3Language = iw => 'he'
            double forgotPasswordLeftPosition = Java.Util.Locale.Default.ISO3Language.Remove(2).ToLower() == "he" ? 4.845 : 2.0;
            _controlManager.Add(forgotPasswordLeftPosition, 8.4, 7, 0.5, ControlsManager.eLayoutOptions.ignoreImageSize, FindViewById(Resource.Id.viewLogin_forgotPassword), "semiBold");

            // abs based on 9:16 ratio 0.9 indicates height width is 90 then need to set 100 to keep ratio right
            _controlManager.Add(4, 11.05, 6, 0.9, ControlsManager.eLayoutOptions.ignoreImageSize, FindViewById(Resource.Id.viewLogin_button_continue), "regular");

            _controlManager.Add(7, 11.5, 6, 0.8, ControlsManager.eLayoutOptions.keepProportions, FindViewById(Resource.Id.viewLogin_imageView));
        }

        // Runs once at load time. applicaiton wide styles can be managed in Resource/Styles.xml
        private void adjustAppearance()
        {
            _controlManager[Resource.Id.viewLogin_background].SetBackgroundColor(sColor.my_white);
            _controlManager.ImageView(Resource.Id.viewLogin_logo).SetImageBitmap(sBitmap.img_fennorio_logo);

            /* Custom styles
             * So UI design and coding will be separate
             */
            _controlManager.SetFont("light", sTypeface.Light);
            _controlManager.SetFont("regular", sTypeface.FontRegular);
            _controlManager.SetFont("semiBold", sTypeface.FontSemiBold);

            int[][] states = new int[][] {
                                    new int[]{ Android.Resource.Attribute.StateEnabled },
                                    new int[]{ -Android.Resource.Attribute.StateEnabled },
            };

            int[] colors = new int[] {
                                    (int)sColor.talnotec_green,
                                    (int)sColor.talnotec_lightGrey,
            };

            Android.Content.Res.ColorStateList enabledColorState = new Android.Content.Res.ColorStateList(states, colors);

            int[][] switchStates = new int[][] {
                                    new int[]{ 16843818 },
                                    new int[]{ -16843818 },
            };

            Android.Content.Res.ColorStateList enabledSwitchColorState = new Android.Content.Res.ColorStateList(switchStates, colors);


            int[][] stateEditText = new int[][] {
                                    new int[]{ Android.Resource.Attribute.StateEnabled },
                                    new int[]{ -Android.Resource.Attribute.StateEnabled },
                                    new int[]{ 16842914 },
                                    new int[]{ -16842914 },
                                    new int[]{ 16843088 },
            };

            int[] colorEditText = new int[] {
                                    (int)sColor.talnotec_black,
                                    (int)sColor.talnotec_black,
                                    (int)sColor.talnotec_black,
                                    (int)sColor.talnotec_black,
                                    (int)sColor.talnotec_darkGrey,
            };

            Android.Content.Res.ColorStateList colorStateEditText = new Android.Content.Res.ColorStateList(stateEditText, colorEditText);

            applyStyleState(typeof(Switch), enabledSwitchColorState);
            applyStyleState(typeof(Button), enabledColorState);
            applyStyleState(typeof(EditText), colorStateEditText);

            applyStyleColor(typeof(TextView), sColor.talnotec_darkGrey);

            _controlManager.TextView(Resource.Id.viewLogin_forgotPassword).SetTextColor(sColor.talnotec_green);
            _controlManager.TextView(Resource.Id.viewLogin_forgotPassword).TextSize = 15f;

            _controlManager.TextView(Resource.Id.viewLogin_ib_password_text).TextSize = 15f;
            _controlManager.TextView(Resource.Id.viewLogin_ib_username_text).TextSize = 15f;
        }

        private void applyStyleState(Type type, Android.Content.Res.ColorStateList stateList)
        {
            if (stateList is null)
            {
                return;
            }

            System.Collections.Generic.List<TextView> controlsList = _controlManager.GetControls(type);

            foreach (TextView control in controlsList)
            {
                control.BackgroundTintList = stateList;

                if (control is EditText)
                {
                    if ((control.Id != Resource.Id.viewLogin_ib_password_input) && (control.Id != Resource.Id.viewLogin_ib_username_input))
                    {
                        control.SetTextColor(stateList);
                        control.Alpha = 0.7f;
                    }
                }
            }
        }

        private void applyStyleColor(Type type, Android.Graphics.Color color)
        {
            System.Collections.Generic.List<TextView> controlsList = _controlManager.GetControls(type);

            foreach (TextView control in controlsList)
            {
                control.SetTextColor(color);
            }
        }


        private void registerControlsToEvents()
        {
            _controlManager.EditText(Resource.Id.viewLogin_ib_username_error).TextChanged += ViewLogin_TextChanged;
            _controlManager.EditText(Resource.Id.viewLogin_ib_username_input).TextChanged += ViewLogin_TextChanged;

            _controlManager.EditText(Resource.Id.viewLogin_ib_username_error).TextChanged += username_TextChanged;
            _controlManager.EditText(Resource.Id.viewLogin_ib_username_input).TextChanged += username_TextChanged;

            _controlManager.EditText(Resource.Id.viewLogin_ib_password_error).TextChanged += password_TextChanged;
            _controlManager.EditText(Resource.Id.viewLogin_ib_password_input).TextChanged += password_TextChanged;

            _controlManager.EditText(Resource.Id.viewLogin_ib_username_error).SetOnKeyListener(this);
            _controlManager.EditText(Resource.Id.viewLogin_ib_password_error).SetOnKeyListener(this);

            _controlManager.Button(Resource.Id.viewLogin_button_continue).Click += click_btnContinue;

            _controlManager.TextView(Resource.Id.viewLogin_forgotPassword).Click += click_forgotPassword;
        }

        private void setTextFromDB()
        {
            _controlManager.EditText(Resource.Id.viewLogin_ib_username_error).Text = clsSystem.State.Username;
            _controlManager.EditText(Resource.Id.viewLogin_ib_username_input).Text = clsSystem.State.Username;
            _controlManager.EditText(Resource.Id.viewLogin_ib_password_error).Text = clsSystem.Password;
            _controlManager.EditText(Resource.Id.viewLogin_ib_password_input).Text = clsSystem.Password;
        }

        private void validateControls()
        {
            ViewStates errorVisibility = _flaggedWrongInput ? ViewStates.Invisible : ViewStates.Visible;
            ViewStates inputVisibility = !_flaggedWrongInput ? ViewStates.Invisible : ViewStates.Visible;

            _controlManager[Resource.Id.viewLogin_ib_username_error].Visibility = errorVisibility;
            _controlManager[Resource.Id.viewLogin_ib_username_input].Visibility = inputVisibility;
            _controlManager[Resource.Id.viewLogin_ib_password_error].Visibility = errorVisibility;
            _controlManager[Resource.Id.viewLogin_ib_password_input].Visibility = inputVisibility;

            ViewStates progressVisibility = _flaggedContinueButtonPressed ? ViewStates.Invisible : ViewStates.Visible;
            _controlManager.Button(Resource.Id.viewLogin_button_continue).Visibility = progressVisibility;

            _controlManager.EnableDisableControls(!_flaggedContinueButtonPressed,
                                                   Resource.Id.viewLogin_ib_username_error,
                                                   Resource.Id.viewLogin_ib_username_input,
                                                   Resource.Id.viewLogin_ib_password_error,
                                                   Resource.Id.viewLogin_ib_password_input);

            if (!_flaggedContinueButtonPressed)
            {
                ImageView progressImageView = _controlManager.ImageView(Resource.Id.viewLogin_imageView);
                progressImageView.ClearAnimation();
                progressImageView.Visibility = Android.Views.ViewStates.Invisible;
            }
            bool continueButtonEnabled = true;
            if (string.IsNullOrEmpty(_controlManager.EditText(Resource.Id.viewLogin_ib_username_error).Text)
                || string.IsNullOrEmpty(_controlManager.EditText(Resource.Id.viewLogin_ib_password_error).Text))
            {
                continueButtonEnabled = false;
            }
            _controlManager.Button(Resource.Id.viewLogin_button_continue).Enabled = continueButtonEnabled;
        }


        private async void startLoginProcess()
        {
            _controlManager.ImageView(Resource.Id.viewLogin_imageView).StartAnimation(AnimationManager.Rotation);

            if (await Login(this))
            {
                if (clsSystem.SelectedObjectId == "-1")
                {
                    TransitionManager.StartTransition(this, typeof(viewSearch), TransitionManager.eAnimation.left);
                }
                else
                {
                    TransitionManager.StartTransition(this, typeof(viewMainFrame), TransitionManager.eAnimation.left);
                }

            }
            else
            {
                if (!clsSystem.IsVersionSupported)
                {
                    TransitionManager.StartTransition(this, typeof(viewForceUpgrade), TransitionManager.eAnimation.left);
                }
                else if (clsSystem.IsPasswordExpired)
                {
                    showPasswordExpirationAlert();
                }
                else
                {
                    _flaggedWrongInput = true;
                }

                // Cleared only once the login has answered, so inputs stay disabled meanwhile.
                _flaggedContinueButtonPressed = false;
                validateControls();
            }
        }

        private void showPasswordExpirationAlert()
        {
            clsSystem.IsPasswordExpired = false;

            var builder = new AlertDialog.Builder(this, Resource.Style.MyCustomDialogTheme);

            builder.SetTitle(clsApplication.AppContext.GetString(Resource.String.password_expired_message_1));
            builder.SetMessage(clsApplication.AppContext.GetString(Resource.String.password_expired_message_2));

            builder.SetPositiveButton(clsApplication.AppContext.GetString(Resource.String.password_expired_button), (senderAlert, args) =>
            {
                click_forgotPassword(null, null);
            });

            Dialog dialog = builder.Create();
            dialog.Show();
        }


        // Set the password and continue button visibility.
        // Compare the content of editTexts to bind the texts
        private void username_TextChanged(object sender, TextChangedEventArgs e)
        {
            _flaggedWrongInput = false;

            EditText editText = (EditText)sender;
            clsSystem.State.Username = editText.Text;

            if (_controlManager.EditText(Resource.Id.viewLogin_ib_username_input).Text != editText.Text)
            {
                _controlManager.EditText(Resource.Id.viewLogin_ib_username_input).Text = editText.Text;
            }
            if (_controlManager.EditText(Resource.Id.viewLogin_ib_username_error).Text != editText.Text)
            {
                _controlManager.EditText(Resource.Id.viewLogin_ib_username_error).Text = editText.Text;
            }

            validateControls();
            editText.RequestFocus();
        }

        private void password_TextChanged(object sender, TextChangedEventArgs e)
        {
            _flaggedWrongInput = false;

            EditText editText = (EditText)sender;
            clsSystem.Password = editText.Text;

            if (_controlManager.EditText(Resource.Id.viewLogin_ib_password_input).Text != editText.Text)
            {
                _controlManager.EditText(Resource.Id.viewLogin_ib_password_input).Text = editText.Text;
            }
            if (_controlManager.EditText(Resource.Id.viewLogin_ib_password_error).Text != editText.Text)
            {
                _controlManager.EditText(Resource.Id.viewLogin_ib_password_error).Text = editText.Text;
            }

            validateControls();
            editText.RequestFocus();
        }


        private void click_btnContinue(object sender, EventArgs e)
        {
            _flaggedContinueButtonPressed = true;
            validateControls();

            startLoginProcess();
        }

        public void FlagFailed()
        {
            _flaggedWrongInput = true;

            RunOnUiThread(() =>
            {
                validateControls();
            });
        }

        // Show/Hide the button when textbox title is empty
        private void ViewLogin_TextChanged(object sender, TextChangedEventArgs e)
        {
            validateControls();
        }

        public override void OnBackPressed()
        {
            var userInputDialog = new AlertDialog.Builder(this);
            userInputDialog.SetMessage(clsApplication.AppContext.GetString(Resource.String.closing_app_message));

            userInputDialog.SetNeutralButton(clsApplication.AppContext.GetString(Resource.String.closing_app_no), (e, p) =>
            {
                userInputDialog.Dispose();
            });

            userInputDialog.SetNegativeButton(clsApplication.AppContext.GetString(Resource.String.closing_app_yes), (e, p) =>
            {
                System.Environment.Exit(0);
            });

            userInputDialog.Show();
        }

        private void click_forgotPassword(object sender, EventArgs e)
        {
            // The two-letter code of the language tag (e.g. "es" for "es-ES", "he" for Hebrew);
            // the three-letter code does not always start with it ("spa").
            string language = Java.Util.Locale.Default.ToLanguageTag().Split('-')[0];

#if DEBUG
            string loginUrl = LOGIN_BASE_URL_STAGING;
#else
            string loginUrl = LOGIN_BASE_URL_PRODUCTION;
#endif

            string resetPasswordUrl = loginUrl + language + PASSWORD_RESET_URI;


            var uri = Android.Net.Uri.Parse(resetPasswordUrl);

            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down)
            {
                if ((keyCode == Keycode.DpadCenter) || (keyCode == Keycode.Enter))
                {
                    // As the button: not with an empty field nor while a login runs.
                    if (_controlManager.Button(Resource.Id.viewLogin_button_continue).Enabled && !_flaggedContinueButtonPressed)
                    {
                        click_btnContinue(this, new EventArgs());
                    }
                    return true;
                }
            }

            return false; // always let the system handle rest of key progressing
        }


        // Hide keyboard on event touch
        public override bool OnTouchEvent(MotionEvent e)
        {
            InputMethodManager inputMethodManager = GetSystemService(InputMethodService).JavaCast<InputMethodManager>();
            inputMethodManager.HideSoftInputFromWindow(_controlManager.EditText(Resource.Id.viewLogin_ib_username_error).WindowToken, 0);
            inputMethodManager.HideSoftInputFromWindow(_controlManager.EditText(Resource.Id.viewLogin_ib_username_input).WindowToken, 0);
            inputMethodManager.HideSoftInputFromWindow(_controlManager.EditText(Resource.Id.viewLogin_ib_password_error).WindowToken, 0);
            inputMethodManager.HideSoftInputFromWindow(_controlManager.EditText(Resource.Id.viewLogin_ib_password_input).WindowToken, 0);

            return base.OnTouchEvent(e);
        }
    }
}
