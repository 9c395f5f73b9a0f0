/*
 * View holder for an alert row. The constructor registers the row's views with a ControlsManager
 * on the given grid, then applies the bold and regular fonts, then looks up the icon, date, title
 * and info views and gives the text views pixel sizes taken from grid heights. setFonts runs after
 * addControls, which supplies the "bold" and "regular" tags that setFonts names. setProperties
 * assigns the public views that cellAlertData.BindDataForHolder fills later.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using x_Android;
using x_AndroidViews;
using Android.Graphics;
using zenroVia;
using Android.Runtime;
using Android.Support.V4.App;

namespace zenroVia
{
    public class cellAlertHolder : AbstractCellHolder
    {
        Fragment _parentFragment;
        public ImageView Icon { get; set; }
        public TextView Date { get; set; }
        public TextView Title { get; set; }
        public TextView Info { get; set; }
      
        View _view;

        public override ControlsManager _controlManager { get; set; }

        public cellAlertHolder(Fragment parentFragment,View itemView, Action<int> listener, GridManager gridLayout) : base(itemView, listener, gridLayout)
        {
            _controlManager = new ControlsManager(gridLayout);
            _parentFragment = parentFragment;
            _view = itemView;
            addControls();
            setFonts();
            setProperties();
        }

        void addControls()
        {
            _controlManager.Add(1, 1, 12, 1.75, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.frgAssetEvents_Container));
            // The icon is the only view here registered through the overload that takes two
            // integer values instead of a layout option.
            _controlManager.Add(2.35, 1.5, 0.5, 26, 22, _view.FindViewById(Resource.Id.cellAlert_Icon));
            // Title, info and date share the same first and third arguments and differ only in the
            // second, which steps by 0.4 from 1.35 to 2.15.
            _controlManager.Add(2.9, 1.35,       9.5, 0.3, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.cellAlert_Title), "bold"    );
            _controlManager.Add(2.9, 1.75,      9.5, 0.3, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.cellAlert_Info), "regular" );
            _controlManager.Add(2.9, 2.15, 9.5, 0.3, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.cellAlert_Date), "regular");
            _controlManager.Add(2.5,  2.72, 11, 0.03, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.cellAlert_Line));
        }

        void setProperties()
        {
            Icon = _view.FindViewById<ImageView>(Resource.Id.cellAlert_Icon);
            Date = _view.FindViewById<TextView>(Resource.Id.cellAlert_Date);
            Title = _view.FindViewById<TextView>(Resource.Id.cellAlert_Title);
            Info = _view.FindViewById<TextView>(Resource.Id.cellAlert_Info);

            // Text sizes are grid heights in pixels (ComplexUnitType.Px), so they follow the
            // layout grid and not the system font scale. The title span of 0.27 is slightly larger
            // than the 0.25 used for info and date.
            float titleHeight = _controlManager.heightBySpan(0.27);
            float infoDateHeight = _controlManager.heightBySpan(0.25);

            // Font padding is turned off so each line's height stays close to the pixel size set
            // below.
            Title.SetIncludeFontPadding(false);
            Info.SetIncludeFontPadding(false);
            Date.SetIncludeFontPadding(false);

            Title.SetTextSize(Android.Util.ComplexUnitType.Px, titleHeight);
            Info.SetTextSize(Android.Util.ComplexUnitType.Px, infoDateHeight);
            Date.SetTextSize(Android.Util.ComplexUnitType.Px, infoDateHeight);
            
        }
        void setFonts()
        {
            // Both typefaces are loaded from the parent fragment's assets each time a holder is
            // constructed.
            Typeface regularFont = Typeface.CreateFromAsset(_parentFragment.Resources.Assets, "font_regular.ttf");
            Typeface boldFont = Typeface.CreateFromAsset(_parentFragment.Resources.Assets, "font_bold.ttf");
            _controlManager.SetFont("bold", boldFont);
            _controlManager.SetFont("regular", regularFont);
        }
    }
}
