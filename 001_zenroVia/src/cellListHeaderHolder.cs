/*
 * View holder for the list header row. The constructor registers the container, spacer, icon,
 * header text and line with a ControlsManager. It then looks up the icon and header views, and
 * finally gives the header a bold font and a pixel text size from the grid. setMembers must run
 * before setFonts, because setFonts works on the Header property that setMembers assigns.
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
    public class cellListHeaderHolder : AbstractCellHolder
    {
        Fragment _parentFragment;
        public ImageView Icon { get; set; }
        public TextView Header { get; set; }
        View _view;

        public override ControlsManager _controlManager { get; set; }

        public cellListHeaderHolder(Fragment parentFragment,View itemView, Action<int> listener, GridManager gridLayout) : base(itemView, listener, gridLayout)
        {
            _parentFragment = parentFragment;
            _controlManager = new ControlsManager(gridLayout);
            _view = itemView;
            addControls();
            setMembers();           
            setFonts();
        }

        void addControls()
        {            
            _controlManager.Add(1, 1, 12, 2, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.frgAssetEvents_HeaderParentContanier));
            _controlManager.Add(1, 1, 12, 0.18, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.cellListHeader_WrapContent));
            
            // The icon is registered with the Square option and three numeric values, and the
            // header with the Left option, where the other views use Full.
            _controlManager.Add(7, 1.87, 1.2, ControlsManager.eLayoutOptions.Square, _view.FindViewById(Resource.Id.cellListHeader_Icon));
            _controlManager.Add(7, 2.5, 11, 0.35, ControlsManager.eLayoutOptions.Left, _view.FindViewById(Resource.Id.cellListHeader_Header));
            _controlManager.Add(1.5, 2.97, 11, 0.03, ControlsManager.eLayoutOptions.Full, _view.FindViewById(Resource.Id.cellListHeader_Line));
        }
       
        void setFonts()
        {
            Typeface boldFont = Typeface.CreateFromAsset(_parentFragment.Resources.Assets, "font_bold.ttf");            
            _controlManager.SetFont(Header, boldFont);                                            
            // A span of 0.29 grid height in pixels makes the header text slightly larger than
            // alert titles (0.27). Font padding is off so the line height stays close to that
            // size.
            float headerHeight = _controlManager.heightBySpan(0.29);
            Header.SetIncludeFontPadding(false);
            Header.SetTextSize(Android.Util.ComplexUnitType.Px, headerHeight);
        }

        void setMembers()
        {
            Icon = _view.FindViewById<ImageView>(Resource.Id.cellListHeader_Icon);
            Header = _view.FindViewById<TextView>(Resource.Id.cellListHeader_Header);
        }
    }
}
