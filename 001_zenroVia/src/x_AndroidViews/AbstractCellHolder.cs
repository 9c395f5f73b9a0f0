using System;
using Android.Support.V7.Widget;
using Android.Views;
using x_Android;

namespace x_AndroidViews
{
    /// <summary>
    /// View holder of one row built from an AbstractCellData. A tap on the row calls the listener
    /// with the row's position.
    /// </summary>
    public abstract class AbstractCellHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// The row's control registry; holders create it on the grid they are given.
        /// </summary>
        public virtual ControlsManager _controlManager { get; set; }

        protected AbstractCellHolder(View itemView, Action<int> listener, GridManager gridLayout) : base(itemView)
        {
            if (listener != null)
            {
                itemView.Click += (sender, e) => listener(AdapterPosition);
            }
        }
    }
}
