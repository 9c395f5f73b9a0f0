// Stand-in for the Android host: the v7 RecyclerView, its adapter, view holders and
// LinearLayoutManager.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Support.V7.Widget
{
    /// <summary>
    /// Binds EVERY row of its adapter (ItemCount, GetItemViewType, OnCreateViewHolder,
    /// OnBindViewHolder) at the next layout after SetAdapter/SwapAdapter/Notify*, and keeps the
    /// holders it made for reuse by view type, like Android's recycling. The first visible position
    /// is the one scrolled to; the last is the last row that starts within the list's height.
    /// </summary>
    public class RecyclerView : Android.Views.ViewGroup
    {
        Adapter _adapter;
        LayoutManager _layoutManager;
        bool _layoutPosted;
        readonly List<ViewHolder> _holders = new List<ViewHolder>();
        readonly Dictionary<int, Stack<ViewHolder>> _pool = new Dictionary<int, Stack<ViewHolder>>();

        public RecyclerView(Context context) : base(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override Android.Views.ViewGroup.LayoutParams GenerateLayoutParams(Android.Views.ViewGroup.LayoutParams source)
        {
            return new Android.Views.ViewGroup.MarginLayoutParams(source);
        }

        internal IReadOnlyList<ViewHolder> Holders
        {
            get { return _holders; }
        }

        public Adapter GetAdapter()
        {
            return _adapter;
        }

        public void SetAdapter(Adapter adapter)
        {
            SwapAdapter(adapter, true);
        }

        public void SwapAdapter(Adapter adapter, bool removeAndRecycleExistingViews)
        {
            // removeAndRecycleExistingViews is ignored, and the old adapter's holders are always
            // dropped. Unlike Android, the new adapter gets no OnAttachedToRecyclerView call.
            if (_adapter != null && _adapter != adapter)
            {
                _adapter._recyclerViews.Remove(this);
                _adapter.OnDetachedFromRecyclerView(this);
                _pool.Clear();
                _holders.Clear();
                RemoveAllViews();
            }

            _adapter = adapter;
            if (adapter != null && !adapter._recyclerViews.Contains(this))
            {
                adapter._recyclerViews.Add(this);
            }

            RequestRowLayout();
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            _layoutManager = layout;
            if (layout != null)
            {
                layout._recyclerView = this;
            }

            RequestRowLayout();
        }

        internal void RequestRowLayout()
        {
            if (_layoutPosted)
            {
                return;
            }

            _layoutPosted = true;
            AndroidHost.Looper.Post(LayoutRows);
        }

        void LayoutRows()
        {
            _layoutPosted = false;
            foreach (ViewHolder holder in _holders)
            {
                Recycle(holder);
            }

            _holders.Clear();
            RemoveAllViews();
            if (_adapter == null || _layoutManager == null)
            {
                return;
            }

            int count = _adapter.ItemCount;
            for (int position = 0; position < count; position++)
            {
                int viewType = _adapter.GetItemViewType(position);
                ViewHolder holder = null;
                if (_pool.TryGetValue(viewType, out Stack<ViewHolder> pooled) && pooled.Count > 0)
                {
                    holder = pooled.Pop();
                }
                else
                {
                    holder = _adapter.OnCreateViewHolder(this, viewType);
                    holder._itemViewType = viewType;
                }

                holder._position = position;
                holder.ItemView._holder = holder;
                AddView(holder.ItemView);
                _adapter.OnBindViewHolder(holder, position);
                _holders.Add(holder);
            }
        }

        void Recycle(ViewHolder holder)
        {
            holder._position = -1;
            if (!_pool.TryGetValue(holder._itemViewType, out Stack<ViewHolder> pooled))
            {
                pooled = new Stack<ViewHolder>();
                _pool[holder._itemViewType] = pooled;
            }

            pooled.Push(holder);
        }

        /// <summary>
        /// A vertical scroll by rows; RecyclerView reports it through ScrollChange with unchanged
        /// scroll offsets, as Android does.
        /// </summary>
        internal void ScrollRows(int rows)
        {
            if (_layoutManager is LinearLayoutManager linear)
            {
                linear.ScrollToPosition(linear.FindFirstVisibleItemPosition() + rows);
            }

            ScrollTo(_scrollX, _scrollY);
        }

        #region nested types

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> _recyclerViews = new List<RecyclerView>();

            protected Adapter()
            {
            }

            public abstract int ItemCount { get; }

            public virtual int GetItemViewType(int position)
            {
                return 0;
            }

            public abstract ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual void OnDetachedFromRecyclerView(RecyclerView recyclerView)
            {
            }

            public void NotifyDataSetChanged()
            {
                foreach (RecyclerView recyclerView in _recyclerViews)
                {
                    recyclerView.RequestRowLayout();
                }
            }

            /// <summary>
            /// Both range notifications ignore their arguments. Unlike Android's partial updates,
            /// every row is rebound at the next layout.
            /// </summary>
            public void NotifyItemRangeInserted(int positionStart, int itemCount)
            {
                NotifyDataSetChanged();
            }

            public void NotifyItemRangeRemoved(int positionStart, int itemCount)
            {
                NotifyDataSetChanged();
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            internal int _position = -1;
            internal int _itemViewType;

            protected ViewHolder(Android.Views.View itemView)
            {
                // A null itemView throws ArgumentNullException here, where Android throws
                // IllegalArgumentException.
                if (itemView == null)
                {
                    throw new ArgumentNullException(nameof(itemView), "itemView may not be null");
                }

                ItemView = itemView;
            }

            public Android.Views.View ItemView { get; }

            public int AdapterPosition
            {
                get { return _position; }
            }

            public int ItemViewType
            {
                get { return _itemViewType; }
            }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView _recyclerView;

            protected LayoutManager()
            {
            }

            public bool AutoMeasureEnabled { get; set; }
        }

        #endregion
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        int _firstPosition;

        public LinearLayoutManager(Context context)
        {
            Orientation = Vertical;
        }

        public int Orientation { get; set; }

        int Count
        {
            get { return _recyclerView?.GetAdapter() == null ? 0 : _recyclerView.Holders.Count; }
        }

        public int FindFirstVisibleItemPosition()
        {
            return Count == 0 ? -1 : Math.Min(_firstPosition, Count - 1);
        }

        /// <summary>
        /// The last row, from the first visible one on, that starts within the list's height (a
        /// row cut off at the bottom counts, as on Android); every row when the list has no height.
        /// </summary>
        public int FindLastVisibleItemPosition()
        {
            int first = FindFirstVisibleItemPosition();
            // Rows are measured by Height whatever the Orientation; Android measures widths for a
            // Horizontal layout manager.
            int height = first < 0 ? 0 : _recyclerView.Height;
            if (height <= 0)
            {
                return Count - 1;
            }

            int last = first;
            for (int top = _recyclerView.Holders[first].ItemView.Height; last + 1 < Count && top < height; last++)
            {
                top += _recyclerView.Holders[last + 1].ItemView.Height;
            }

            return last;
        }

        public void ScrollToPosition(int position)
        {
            _firstPosition = Math.Max(0, position);
        }
    }
}
