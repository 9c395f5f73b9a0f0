/*
 * Holds the icon and title for the header row at the top of the alerts list and binds them into a
 * cellListHeaderHolder inflated from the cellListHeader layout. The item view is recorded first; a
 * holder of any other type is then ignored.
 */
using System;
using x_Android;
using x_AndroidViews;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using zenroVia;
using Android.OS;
using Android.Support.V4.App;

namespace zenroVia
{
    public class cellListHeaderData : AbstractCellData
    {
        Bitmap _icon;
        string _header;
        /// <summary>
        /// Passed to each holder this cell creates, which loads its bold font from the fragment's
        /// assets.
        /// </summary>
        Fragment _parentFragment;
        public cellListHeaderData( Fragment parentFragment,Bitmap icon, string header)
        {
            _parentFragment = parentFragment;
            _icon = icon;
            _header = header;
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            this.ItemView = holder.ItemView;

            cellListHeaderHolder listHeaderHolder = holder as cellListHeaderHolder;

            if(listHeaderHolder == null) { return; }

            listHeaderHolder.Icon.SetImageBitmap(_icon);
            listHeaderHolder.Header.Text = _header;
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var view = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.cellListHeader, parent, false);
            // The click action is not passed on, so the header holder gets a null listener.
            return new cellListHeaderHolder(_parentFragment, view,null, gridLayout);
        }

        public override void Dispose()
        {
            // The bitmap from sBitmap that was passed in is shared with other cells, so only the
            // reference is dropped.
            _icon = null;
            GC.Collect();
        }
    }
}
