/*
 * Explains the permission needs before the system prompt. Pressing the button marks the
 * explanation as seen and returns to viewSplash, which then asks the system for the permissions.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using x_Android;

namespace zenroVia
{
    [Activity]
    public class viewPermissions : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.viewPermissions);

            Button btnGotIt = FindViewById<Button>(Resource.Id.btnGotIt);
            btnGotIt.Click += BtnGotIt_Click;

            TextView txtHere = FindViewById<TextView>(Resource.Id.txtHere);
            // Makes links in this text respond to taps.
            txtHere.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
        }

        private void BtnGotIt_Click(object sender, EventArgs e)
        {
            viewSplash.UserGotTheAlert = true;
            TransitionManager.StartTransition(this, typeof(viewSplash));

            FinishAffinity();
        }
    }
}
