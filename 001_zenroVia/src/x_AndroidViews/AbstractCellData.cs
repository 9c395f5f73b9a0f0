using System;
using Android.Support.V7.Widget;
using Android.Views;
using x_Android;

namespace x_AndroidViews
{
    /// <summary>
    /// Data of one list row. CellAdapter asks it for the holder of its row and binds it.
    /// </summary>
    public abstract class AbstractCellData
    {
        /// <summary>
        /// The row view this data was last bound to.
        /// </summary>
        public View ItemView { get; set; }

        protected AbstractCellData()
        {
        }

        /// <summary>
        /// Fills the holder's views with this row's values.
        /// </summary>
        public abstract void BindDataForHolder(RecyclerView.ViewHolder holder);

        /// <summary>
        /// Inflates the row view under parent and builds its holder on the grid; OnClick receives
        /// the row position when the row is tapped.
        /// </summary>
        public abstract AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick);

        /// <summary>
        /// Releases what the row holds (bitmaps and the like).
        /// </summary>
        public abstract void Dispose();
    }
}
