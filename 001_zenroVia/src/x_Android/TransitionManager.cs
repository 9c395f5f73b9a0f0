using System;
using Android.App;
using Android.Content;

namespace x_Android
{
    /// <summary>
    /// Moves from one activity to another with an enter/exit animation. The calling activity is
    /// not finished; callers that want it gone finish it themselves.
    /// </summary>
    public static class TransitionManager
    {
        public enum eAnimation
        {
            /// <summary>
            /// The new screen fades in over the old one.
            /// </summary>
            fade,
            /// <summary>
            /// The new screen slides up from the bottom.
            /// </summary>
            slide,
            /// <summary>
            /// The new screen slides in from the left, pushing the old one out to the right.
            /// </summary>
            left
        }

        /// <summary>
        /// Starts target from the given activity. When extraName is given, extraValue goes
        /// with the Intent as a string extra under that name.
        /// </summary>
        public static void StartTransition(Activity from, Type target, eAnimation animation = eAnimation.fade, string extraName = null, string extraValue = null)
        {
            Intent intent = new Intent(from, target);
            if (!string.IsNullOrEmpty(extraName))
            {
                intent.PutExtra(extraName, extraValue);
            }

            from.StartActivity(intent);

            switch (animation)
            {
                case eAnimation.slide:
                    from.OverridePendingTransition(zenroVia.Resource.Animation.slide_in_up, Android.Resource.Animation.FadeOut);
                    break;
                case eAnimation.left:
                    from.OverridePendingTransition(Android.Resource.Animation.SlideInLeft, Android.Resource.Animation.SlideOutRight);
                    break;
                default:
                    from.OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                    break;
            }
        }
    }
}
