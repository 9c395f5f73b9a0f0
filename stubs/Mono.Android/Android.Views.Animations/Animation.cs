// Stand-in for the Android host: android.view.animation (view animations).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views.Animations
{
    /// <summary>
    /// A view animation runs on the UI loop in real time: AnimationStart after StartOffset, then
    /// after Duration (times the repeats) ApplyTransformation at interpolated time 1 and
    /// AnimationEnd. An infinitely repeating animation gets its start and the transformation at 1,
    /// and never ends. Nothing is drawn, and the view's properties stay as they are (as on Android).
    /// </summary>
    public class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;

        int _generation;
        bool _running;

        public Animation()
        {
            RepeatMode = RepeatMode.Restart;
        }

        public RepeatMode RepeatMode { get; set; }

        public int RepeatCount { get; set; }

        public long Duration { get; set; }

        public long StartOffset { get; set; }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t)
        {
        }

        internal virtual void ApplyAt(float interpolatedTime)
        {
            ApplyTransformation(interpolatedTime, new Transformation());
        }

        internal virtual long RunMillis
        {
            get { return Duration * (RepeatCount < 0 ? 1 : RepeatCount + 1); }
        }

        internal void Run(View view)
        {
            int generation = ++_generation;
            _running = true;
            AndroidHost.Looper.Post(() =>
            {
                if (generation != _generation)
                {
                    return;
                }

                AnimationStart?.Invoke(this, new AnimationStartEventArgs());
                if (RepeatCount == Infinite)
                {
                    ApplyAt(1f);
                    return;
                }

                AndroidHost.Looper.Post(() =>
                {
                    if (generation != _generation)
                    {
                        return;
                    }

                    _running = false;
                    ApplyAt(1f);
                    AnimationEnd?.Invoke(this, new AnimationEndEventArgs());
                }, RunMillis);
            }, StartOffset);
        }

        /// <summary>
        /// View.ClearAnimation: a running animation stops and reports its end.
        /// </summary>
        internal void Cancel()
        {
            _generation++;
            if (_running)
            {
                _running = false;
                AnimationEnd?.Invoke(this, new AnimationEndEventArgs());
            }
        }

        public class AnimationStartEventArgs : EventArgs
        {
            internal AnimationStartEventArgs()
            {
            }
        }

        public class AnimationEndEventArgs : EventArgs
        {
            internal AnimationEndEventArgs()
            {
            }
        }
    }

    public class Transformation : Java.Lang.Object
    {
        public Transformation()
        {
        }
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha)
        {
            FromAlpha = fromAlpha;
            ToAlpha = toAlpha;
        }

        internal float FromAlpha { get; }

        internal float ToAlpha { get; }
    }

    public class RotateAnimation : Animation
    {
        public RotateAnimation(float fromDegrees, float toDegrees)
        {
            FromDegrees = fromDegrees;
            ToDegrees = toDegrees;
        }

        /// <summary>
        /// The pivot arguments are dropped here, while Android keeps them to rotate about that
        /// point.
        /// </summary>
        public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) : this(fromDegrees, toDegrees)
        {
        }

        internal float FromDegrees { get; }

        internal float ToDegrees { get; }
    }

    public class ScaleAnimation : Animation
    {
        /// <summary>
        /// The scale factors are dropped here, while Android keeps them to scale the view.
        /// </summary>
        public ScaleAnimation(float fromX, float toX, float fromY, float toY)
        {
        }
    }

    public class TranslateAnimation : Animation
    {
        /// <summary>
        /// The deltas are dropped here, while Android keeps them to move the view.
        /// </summary>
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
        {
        }
    }

    /// <summary>
    /// Runs its children together; it lasts as long as its longest child.
    /// </summary>
    public class AnimationSet : Animation
    {
        readonly List<Animation> _animations = new List<Animation>();

        /// <summary>
        /// shareInterpolator is ignored here, while Android gives all children the set's
        /// interpolator when it is true.
        /// </summary>
        public AnimationSet(bool shareInterpolator)
        {
        }

        public void AddAnimation(Animation a)
        {
            _animations.Add(a);
        }

        internal override long RunMillis
        {
            get
            {
                long longest = base.RunMillis;
                foreach (Animation animation in _animations)
                {
                    longest = Math.Max(longest, animation.StartOffset + animation.RunMillis);
                }

                return longest;
            }
        }

        internal override void ApplyAt(float interpolatedTime)
        {
            base.ApplyAt(interpolatedTime);
            foreach (Animation animation in _animations)
            {
                animation.ApplyAt(interpolatedTime);
            }
        }
    }

    public class LayoutAnimationController : Java.Lang.Object
    {
        public LayoutAnimationController(Animation animation)
        {
            Animation = animation;
        }

        /// <summary>
        /// The delay is dropped here, while Android keeps it to stagger the starts of the children.
        /// </summary>
        public LayoutAnimationController(Animation animation, float delay) : this(animation)
        {
        }

        internal Animation Animation { get; }
    }

    /// <summary>
    /// Reads a view animation from the app's resources: Resources/anim, drawable or animator
    /// NAME.xml with a rotate, alpha, scale, translate or set element.
    /// </summary>
    public class AnimationUtils : Java.Lang.Object
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";

        AnimationUtils()
        {
        }

        public static Animation LoadAnimation(Context context, int id)
        {
            string file = AndroidHost.Res.AnimationPath(id);
            if (file == null)
            {
                throw new InvalidOperationException(string.Format("Resource ID #0x{0:x} is not an animation of the app", id));
            }

            return Build(XDocument.Load(file).Root);
        }

        static Animation Build(XElement element)
        {
            Animation animation;
            switch (element.Name.LocalName)
            {
                case "set":
                    AnimationSet set = new AnimationSet(true);
                    foreach (XElement child in element.Elements())
                    {
                        set.AddAnimation(Build(child));
                    }

                    animation = set;
                    break;
                case "rotate":
                    animation = new RotateAnimation(Number(element, "fromDegrees"), Number(element, "toDegrees"));
                    break;
                case "alpha":
                    animation = new AlphaAnimation(Number(element, "fromAlpha"), Number(element, "toAlpha"));
                    break;
                case "scale":
                    animation = new ScaleAnimation(Number(element, "fromXScale"), Number(element, "toXScale"), Number(element, "fromYScale"), Number(element, "toYScale"));
                    break;
                case "translate":
                    animation = new TranslateAnimation(Number(element, "fromXDelta"), Number(element, "toXDelta"), Number(element, "fromYDelta"), Number(element, "toYDelta"));
                    break;
                default:
                    throw new InvalidOperationException("Unknown animation element <" + element.Name.LocalName + ">");
            }

            // Only duration, startOffset, repeatCount and repeatMode are read, and attributes such
            // as interpolator or fillAfter, which Android applies, are skipped.
            animation.Duration = (long)Number(element, "duration");
            animation.StartOffset = (long)Number(element, "startOffset");
            string repeatCount = (string)element.Attribute(XName.Get("repeatCount", AndroidNs));
            animation.RepeatCount = repeatCount == "infinite" ? Animation.Infinite : (int)Number(element, "repeatCount");
            if ((string)element.Attribute(XName.Get("repeatMode", AndroidNs)) == "reverse")
            {
                animation.RepeatMode = RepeatMode.Reverse;
            }

            return animation;
        }

        static float Number(XElement element, string name)
        {
            string value = (string)element.Attribute(XName.Get(name, AndroidNs));
            if (string.IsNullOrEmpty(value))
            {
                return 0f;
            }

            // A trailing % or p is only trimmed, so "50%p" reads as the plain number 50 here,
            // while Android reads it as a fraction of the view or of its parent.
            return float.Parse(value.TrimEnd('%', 'p'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }

    public enum Dimension
    {
        Absolute = 0,
        RelativeToSelf = 1,
        RelativeToParent = 2
    }

    public enum RepeatMode
    {
        Restart = 1,
        Reverse = 2
    }
}
