// Stand-in for the Android host: android.widget layouts (LinearLayout, RelativeLayout,
// FrameLayout, ScrollView, HorizontalScrollView) with their layout params.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        /// <summary>
        /// android:orientation; horizontal unless set, as on Android.
        /// </summary>
        internal bool _vertical;

        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        /// <summary>
        /// Default params here are wrap-content both ways whatever the orientation, while Android's
        /// vertical LinearLayout defaults the width to match-parent.
        /// </summary>
        internal override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams source)
        {
            return new LayoutParams(source);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams source)
        {
            return new LayoutParams(source);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams source)
        {
            return new LayoutParams(source);
        }

        internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }
        }
    }

    /// <summary>
    /// This takes any number of children, whereas Android's ScrollView throws on a second direct
    /// child.
    /// </summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    /// <summary>
    /// Scrolls its content sideways; scrolling raises ScrollChange.
    /// </summary>
    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal int MaxScrollX
        {
            get
            {
                View content = GetChildAt(0);
                return content == null ? 0 : System.Math.Max(0, content.Width - Width);
            }
        }

        public bool FullScroll(FocusSearchDirection direction)
        {
            int target = direction == FocusSearchDirection.Right ? MaxScrollX : 0;
            if (target == _scrollX)
            {
                return false;
            }

            // This jumps straight to the target and raises ScrollChange once, while Android by
            // default scrolls there smoothly and moves focus to the view at that edge.
            ScrollTo(target, _scrollY);
            return true;
        }
    }
}
