using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views.Animations;

namespace x_Android
{
    /// <summary>
    /// Ready-made animations. Every call returns a new instance, because callers change them and
    /// attach AnimationEnd handlers.
    /// </summary>
    public static class AnimationManager
    {
        #region Rotation
        /// <summary>
        /// Endless spin about the centre, one turn a second, for progress images.
        /// </summary>
        public static RotateAnimation Rotation
        {
            get
            {
                RotateAnimation rotation = new RotateAnimation(0f, 360f, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
                rotation.Duration = 1000;
                rotation.RepeatCount = Animation.Infinite;
                return rotation;
            }
        }

        /// <summary>
        /// One turn of degrees about the centre in durationMs; clockwise when clockwise is true.
        /// </summary>
        public static Animation Rotate(int degrees, int durationMs, bool clockwise)
        {
            float toDegrees = clockwise ? degrees : -degrees;
            RotateAnimation rotate = new RotateAnimation(0f, toDegrees, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
            rotate.Duration = durationMs;
            return rotate;
        }
        #endregion

        #region Scale and fade
        /// <summary>
        /// Pop-up appearing: grows from 80 % and fades in.
        /// </summary>
        public static Animation Scale_And_Fade_In(Context context, int durationMs)
        {
            return scaleAndFade(0.8f, 1f, 0f, 1f, durationMs);
        }

        /// <summary>
        /// Pop-up disappearing: shrinks to 80 % and fades out.
        /// </summary>
        public static Animation Scale_And_Fade_Out(Context context, int durationMs)
        {
            return scaleAndFade(1f, 0.8f, 1f, 0f, durationMs);
        }

        /// <summary>
        /// Grows the view down from its top edge.
        /// </summary>
        public static Animation Scale_From_Top(Context context, int durationMs)
        {
            ScaleAnimation scale = new ScaleAnimation(1f, 1f, 0f, 1f);
            scale.Duration = durationMs;
            return scale;
        }

        private static Animation scaleAndFade(float fromScale, float toScale, float fromAlpha, float toAlpha, int durationMs)
        {
            AnimationSet set = new AnimationSet(true);
            set.AddAnimation(new ScaleAnimation(fromScale, toScale, fromScale, toScale));
            set.AddAnimation(new AlphaAnimation(fromAlpha, toAlpha));
            set.Duration = durationMs;
            return set;
        }
        #endregion

        #region Layouts and drawables
        /// <summary>
        /// List rows slide in from the left edge of the screen, one after another.
        /// </summary>
        public static LayoutAnimationController Slide_From_Left_Layout(Context context, int durationMs)
        {
            float screenWidth = context.Resources.DisplayMetrics.WidthPixels;
            TranslateAnimation slide = new TranslateAnimation(-screenWidth, 0f, 0f, 0f);
            slide.Duration = durationMs;
            return new LayoutAnimationController(slide);
        }

        /// <summary>
        /// Two-layer drawable that StartTransition fades from the first colour to the second and
        /// ReverseTransition fades back.
        /// </summary>
        public static TransitionDrawable TransitionToColor(Color from, Color to)
        {
            GradientDrawable fromLayer = new GradientDrawable();
            fromLayer.SetColor(from);
            GradientDrawable toLayer = new GradientDrawable();
            toLayer.SetColor(to);
            return new TransitionDrawable(new Drawable[] { fromLayer, toLayer });
        }
        #endregion
    }
}
