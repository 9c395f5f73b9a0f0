/*
 * Holds one alert log row (icon, timestamp text, title and info text) and shows it through a
 * cellAlertHolder inflated from the cellAlert layout. GetHolder builds that holder, and
 * BindDataForHolder copies the stored values into its four views. A holder of any other type is
 * left untouched.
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
    public class cellAlertData : AbstractCellData
    {           
        Bitmap _icon;        
        string _date;
        public string Title { get; set; }
        string _info;
        /// <summary>
        /// Passed on to each holder this cell creates, where its resources are used to load the
        /// font assets.
        /// </summary>
        public Fragment _parentFragment;

        public cellAlertData(Fragment parentFragment, Bitmap icon, string date, string title, string info)
        {
            _icon = icon;
            _date = date;            
            Title = title;
            _info = info;
            _parentFragment = parentFragment;
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            // The item view is recorded before the type check, so it is set even when the holder
            // turns out not to be a cellAlertHolder.
            this.ItemView = holder.ItemView;

            cellAlertHolder alertHolder = holder as cellAlertHolder;

            if(alertHolder == null) { return; }

            alertHolder.Icon.SetImageBitmap(_icon);
            alertHolder.Date.Text = _date;
            alertHolder.Title.Text = Title;
            alertHolder.Info.Text = _info;
           
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellAlert, parent, false);
            // The OnClick argument is not forwarded, so the holder is built with a null listener.
            return new cellAlertHolder(_parentFragment,view,null, gridLayout);
        }

        /// <summary>
        /// This drops the cell's reference to its icon. That bitmap comes from sBitmap and is
        /// shared with other cells, so it is not disposed here.
        /// </summary>
        public override void Dispose()
        {
            _icon = null;
            GC.Collect();
        }
    }
}
