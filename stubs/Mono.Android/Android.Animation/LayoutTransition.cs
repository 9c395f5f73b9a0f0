// Stand-in for the Android host: android.animation.LayoutTransition (kept, never animated).
namespace Android.Animation
{
    public class LayoutTransition : Java.Lang.Object
    {
        internal LayoutTransitionType _enabled;

        /// <summary>
        /// Empty in this stub, unlike Android, whose constructor sets up default animators and
        /// durations.
        /// </summary>
        public LayoutTransition()
        {
        }

        public void EnableTransitionType(LayoutTransitionType transitionType)
        {
            _enabled |= transitionType;
        }
    }

    public enum LayoutTransitionType
    {
        ChangeAppearing = 0,
        ChangeDisappearing = 1,
        Appearing = 2,
        Disappearing = 3,
        Changing = 4
    }
}
