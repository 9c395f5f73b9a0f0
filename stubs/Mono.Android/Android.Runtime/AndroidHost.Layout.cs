// Stand-in for the Android host: the layout pass that gives views their Width/Height.
using System;
using Android.Views;
using Android.Widget;

namespace Android.Runtime
{
    public static partial class AndroidHost
    {
        /// <summary>
        /// A simple layout pass, computed when asked: a window's root is the screen (1080 x 1920);
        /// an exact size in the layout params is taken as is, match_parent is the parent's size less
        /// the margins, wrap_content is the content (children: summed along a LinearLayout's
        /// orientation, else the largest; an image its bitmap; otherwise 0) capped to the parent.
        /// Scroll views do not cap their content along their direction. Gone children take no space.
        /// Detached views are 0 x 0.
        /// </summary>
        internal static (int Width, int Height) Measure(View view)
        {
            if (WindowOwner(view) == null)
            {
                return (0, 0);
            }

            return (Size(view, true), Size(view, false));
        }

        static int Size(View view, bool horizontal)
        {
            if (view._parent == null)
            {
                return horizontal ? ScreenWidth : ScreenHeight;
            }

            return SizeIn(view, Size(view._parent, horizontal), horizontal, Unbounded(view._parent, horizontal));
        }

        static bool Unbounded(ViewGroup parent, bool horizontal)
        {
            return horizontal ? parent is HorizontalScrollView : parent is ScrollView;
        }

        static int Margins(View view, bool horizontal)
        {
            if (view.LayoutParameters is ViewGroup.MarginLayoutParams margins)
            {
                return horizontal ? margins.LeftMargin + margins.RightMargin : margins.TopMargin + margins.BottomMargin;
            }

            return 0;
        }

        static int SizeIn(View view, int available, bool horizontal, bool unbounded)
        {
            ViewGroup.LayoutParams layoutParams = view.LayoutParameters;
            int spec = layoutParams == null ? ViewGroup.LayoutParams.WrapContent : horizontal ? layoutParams.Width : layoutParams.Height;
            int space = Math.Max(0, available - Margins(view, horizontal));
            if (spec >= 0)
            {
                return spec;
            }

            if (spec == ViewGroup.LayoutParams.MatchParent)
            {
                return space;
            }

            int content = Content(view, space, horizontal);
            if (!horizontal)
            {
                content = Math.Max(content, view._minimumHeight);
            }

            return unbounded ? content : Math.Min(space, content);
        }

        static int Content(View view, int available, bool horizontal)
        {
            if (view is ViewGroup group)
            {
                bool unbounded = Unbounded(group, horizontal);
                bool sum = group is LinearLayout linear && linear._vertical != horizontal;
                int total = 0;
                foreach (View child in group.Children)
                {
                    if (child.Visibility == ViewStates.Gone)
                    {
                        continue;
                    }

                    int size = SizeIn(child, available, horizontal, unbounded) + Margins(child, horizontal);
                    total = sum ? total + size : Math.Max(total, size);
                }

                return total;
            }

            if (view is ImageView image && image._bitmap != null)
            {
                return horizontal ? image._bitmap.Width : image._bitmap.Height;
            }

            return 0;
        }
    }
}
