/*
 * Shows a portrait screen asking the user to upgrade, with one button that opens this app's store
 * listing and one that shuts the app down. OnCreate inflates the layout, registers its views with
 * a ControlsManager in addControls, styles them in setFontsAndColors, and only then attaches the
 * click handlers. Styling and the Button lookups all go through that manager, so they depend on
 * addControls having run first.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using System;
using x_Android;

namespace zenroVia
{
    [Activity(Label = "viewForceUpgrade", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme")]
    public class viewForceUpgrade : Activity
    {
        private ControlsManager _controlManager;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.viewForceUpgrade);
            // addControls creates _controlManager, so it must precede setFontsAndColors and the
            // Button lookups below, which would otherwise hit a null manager.
            addControls();
            setFontsAndColors();

            _controlManager.Button(Resource.Id.buttonUpgrade).Click += ViewForceUpgrade_ClickUpdate;
            _controlManager.Button(Resource.Id.buttonDismiss).Click += ViewForceUpgrade_ClickDismiss;
        }

        private void ViewForceUpgrade_ClickDismiss(object sender, EventArgs e)
        {
            Finish();
            // Exit(0) ends the whole process rather than just this activity, so dismissing leaves
            // no other screen of the app running.
            Java.Lang.Runtime.GetRuntime().Exit(0);
        }

        private void ViewForceUpgrade_ClickUpdate(object sender, EventArgs e)
        {
            // The running app's own package name, so the store page opened is this app's listing.
            string appPackageName = ApplicationContext.PackageName;
            // Starting the activity throws when no app handles market URIs; the store's web page
            // is opened instead.
            try
            {
                var uri = Android.Net.Uri.Parse("market://details?id=" + appPackageName);
                var intent = new Intent(Intent.ActionView);
                intent.SetData(uri);
                StartActivity(intent);
            }
            catch
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + appPackageName)));
            }
        }

        private void addControls()
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            _controlManager.Add(7, 3.25, 10, 2,   ControlsManager.eLayoutOptions.SquareAndBestFit, FindViewById(Resource.Id.otherVersionMessage), "label");
            // The logo is registered without a layout option or tag; the other three share the tag
            // "label", which setFontsAndColors uses to size their text.
            _controlManager.Add(7, 6.25, 2.75, 89, 93,                                             FindViewById(Resource.Id.talnotecLogo));
            _controlManager.Add(7, 9.25, 6, 1,    ControlsManager.eLayoutOptions.SquareAndBestFit, FindViewById(Resource.Id.buttonUpgrade),          "label");
            _controlManager.Add(7, 10.375, 6, 0.75,ControlsManager.eLayoutOptions.SquareAndBestFit, FindViewById(Resource.Id.buttonDismiss),          "label");
        }

        private void setFontsAndColors()
        {
            // Every registered control, the logo included, gets the regular font.
            foreach (var c in _controlManager.Controls)
            {
                _controlManager.SetFont(c.Value, sTypeface.FontRegular);
                // This call does not depend on c, so each pass applies the same size to all
                // controls tagged "label".
                _controlManager.SetFontSizeByTag("label", sTypeface.SizeHeight040);                
            }

            _controlManager.TextView(Resource.Id.otherVersionMessage).SetTextColor(sColor.talnotec_green);
            _controlManager.Button(Resource.Id.buttonUpgrade).SetTextColor(sColor.my_white);
            _controlManager.Button(Resource.Id.buttonUpgrade).SetBackgroundColor(sColor.talnotec_green);
            _controlManager.Button(Resource.Id.buttonDismiss).SetTextColor(sColor.talnotec_green);
        }
    }
}
