// Stand-in for the Android host: the design support AppBarLayout and CoordinatorLayout.
using Android.Content;
using Android.Util;

namespace Android.Support.Design.Widget
{
    public class CoordinatorLayout : Android.Views.ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context)
        {
        }

        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override bool CheckLayoutParams(Android.Views.ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        internal override Android.Views.ViewGroup.LayoutParams GenerateLayoutParams(Android.Views.ViewGroup.LayoutParams source)
        {
            return new LayoutParams(source);
        }

        /// <summary>
        /// Android's CoordinatorLayout.Behavior is generic and offers layout, dependency, touch and
        /// scroll callbacks; this one declares none.
        /// </summary>
        public class Behavior : Java.Lang.Object
        {
            public Behavior()
            {
            }
        }

        public new class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(Android.Views.ViewGroup.LayoutParams source) : base(source)
            {
            }

            public CoordinatorLayout.Behavior Behavior { get; set; }
        }
    }

    public class AppBarLayout : Android.Widget.LinearLayout
    {
        public AppBarLayout(Context context) : base(context)
        {
            _vertical = true;
        }

        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _vertical = true;
        }

        public class Behavior : CoordinatorLayout.Behavior
        {
            internal DragCallback _dragCallback;

            public Behavior()
            {
            }

            public void SetDragCallback(DragCallback callback)
            {
                _dragCallback = callback;
            }

            public abstract class DragCallback : Java.Lang.Object
            {
                protected DragCallback()
                {
                }

                public abstract bool CanDrag(Java.Lang.Object appBarLayout);
            }
        }
    }
}
