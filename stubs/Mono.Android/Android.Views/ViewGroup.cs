// Stand-in for the Android host: android.view.ViewGroup and its layout params.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    /// <summary>
    /// A view holding child views in order; FindViewById searches itself, then the children depth
    /// first.
    /// </summary>
    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Set only for a window's root (the activity whose content it holds).
        /// </summary>
        internal Android.App.Activity _windowOwner;

        internal IReadOnlyList<View> Children
        {
            get { return _children; }
        }

        public Android.Animation.LayoutTransition LayoutTransition { get; set; }

        public Android.Views.Animations.LayoutAnimationController LayoutAnimation { get; set; }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < _children.Count ? _children[index] : null;
        }

        public void AddView(View child)
        {
            AddView(child, -1);
        }

        public void AddView(View child, int index)
        {
            AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());
        }

        public void AddView(View child, LayoutParams @params)
        {
            AddView(child, -1, @params);
        }

        public void AddView(View child, int index, LayoutParams @params)
        {
            if (child._parent != null)
            {
                throw new System.InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }

            child.LayoutParameters = CheckLayoutParams(@params) ? @params : GenerateLayoutParams(@params);
            child._parent = this;
            // An index past the end appends the child here, where Android throws an
            // index-out-of-bounds exception; a negative index appends on both.
            if (index < 0 || index > _children.Count)
            {
                _children.Add(child);
            }
            else
            {
                _children.Insert(index, child);
            }
        }

        public void RemoveView(View view)
        {
            if (_children.Remove(view))
            {
                view._parent = null;
            }
        }

        public void RemoveAllViews()
        {
            foreach (View child in _children)
            {
                child._parent = null;
            }

            _children.Clear();
        }

        /// <summary>
        /// Starts the layout animation on the children at the next layout (here: now).
        /// </summary>
        public void ScheduleLayoutAnimation()
        {
            // Every child starts the same animation at once here; Android waits for the next
            // layout and staggers the children by the controller's delays.
            if (LayoutAnimation != null)
            {
                foreach (View child in _children)
                {
                    child.StartAnimation(LayoutAnimation.Animation);
                }
            }
        }

        #region layout params of the children

        /// <summary>
        /// Whether a child's params are of this container's type.
        /// </summary>
        internal virtual bool CheckLayoutParams(LayoutParams p)
        {
            return p != null;
        }

        /// <summary>
        /// Params of this container's type copied from other params (XML or AddView).
        /// </summary>
        internal virtual LayoutParams GenerateLayoutParams(LayoutParams source)
        {
            return new LayoutParams(source.Width, source.Height);
        }

        internal virtual LayoutParams GenerateDefaultLayoutParams()
        {
            return GenerateLayoutParams(new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent));
        }

        #endregion

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }

            foreach (View child in _children)
            {
                View found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height)
            {
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams margins)
                {
                    LeftMargin = margins.LeftMargin;
                    TopMargin = margins.TopMargin;
                    RightMargin = margins.RightMargin;
                    BottomMargin = margins.BottomMargin;
                }
            }

            public int LeftMargin { get; set; }

            public int TopMargin { get; set; }

            public int RightMargin { get; set; }

            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }
}
