/*
 * Holds the content of a hint row: its text, an optional icon, and background and divider colors.
 * GetHolder inflates the cellHint layout into a cellHintHolder whose arrangement depends on
 * whether an icon exists. BindDataForHolder copies the text, icon and colors into that holder's
 * views.
 */
using System;
using x_Android;
using x_AndroidViews;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using zenroVia;
using Android.Support.V4.App;

namespace zenroVia
{
    public class cellHint : AbstractCellData
    {       
        public string HintText { get; set; }
        public Bitmap Icon { get; set; }            
        public Color DividerColor { get; set; }
        public Color BackgroundColor { get; set; }
        public Fragment ParentFragment { get; set; }

        public cellHint(Fragment parentFragment,string hintText, Bitmap icon,Color cellColor, Color dividerColor)
        {                     
            HintText = hintText;
            Icon = icon;
            BackgroundColor = cellColor;
            DividerColor = dividerColor;
            ParentFragment = parentFragment;
        }       

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {          
            cellHintHolder hintHolder = holder as cellHintHolder;

            if( hintHolder == null){ return;}
           
            hintHolder.Header.Text = HintText;
            hintHolder.Icon.SetImageBitmap(Icon);
            hintHolder.CellLayout.SetBackgroundColor(BackgroundColor);
            hintHolder.Divider.SetBackgroundColor(DividerColor);
                       
        }
        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellHint, parent, false);            
            // Icon != null selects the holder's arrangement. With an icon, the top divider is
            // shown and the image gets its own size and margins. Without one, the image is
            // registered at zero size and the top divider is set to Gone.
            return new cellHintHolder(ParentFragment, view,OnClick, gridLayout, Icon != null);           
        }
        /// <summary>
        /// Icon may be null, because hints without an icon are allowed. It comes from sBitmap and
        /// is shared, so only the reference is dropped.
        /// </summary>
        public override void Dispose()
        {
            Icon = null;
            GC.Collect();
        }
    }
}
