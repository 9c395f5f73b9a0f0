/*
 * Builds the view holder for a hint row. The constructor registers the container, inner layout,
 * dividers, header and image with a ControlsManager in one of two arrangements. It then applies
 * the regular font to every registered view and exposes the header, image, middle divider and
 * container for cellHint to fill. The container and header wrap their content, so longer hint text
 * makes the row taller.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using x_Android;
using x_AndroidViews;
using Android.Graphics;
using zenroVia;
using Android.Runtime;
using Android.Support.V4.App;

namespace zenroVia
{
    /// <summary>
    /// View holder for a hint row. The layout is fixed in the constructor by showFullSeparator, so
    /// a holder must not be reused for a hint of the other kind.
    /// </summary>
    public class cellHintHolder : AbstractCellHolder
    {
        bool _showFullSeparator;
        public Fragment _parentFragment;
        public TextView Header { get; private set; }
        public ImageView Icon { get; private set; }
        public TextView Divider { get; set; }
        public View CellLayout { get; set; }
        Action<int> Listener { get; set; }

        public override ControlsManager _controlManager { get; set; }

        public cellHintHolder(Fragment parentFragment,View itemView, Action<int> listener, GridManager gridLayout, bool showFullSeparator) : base(itemView, listener, gridLayout)
        {
            _controlManager = new ControlsManager(gridLayout);
            _parentFragment = parentFragment;
            _showFullSeparator = showFullSeparator;
            Listener = listener;
            addControls();
            setFonts();
            assignProperties();
        }

        void addControls()
        {            
            _controlManager.Add(1, 1, 12, 1.5, ControlsManager.eLayoutOptions.Full, base.ItemView.FindViewById(Resource.Id.cellHint_Container));
            // Replaces the height from the 1.5 span with WrapContent, so the row's height follows
            // its content.
            _controlManager[Resource.Id.cellHint_Container].LayoutParameters.Height = ViewGroup.LayoutParams.WrapContent;

            // Registering with zero spans keeps the inner layout in the Controls map that setFonts
            // walks.
            _controlManager.Add(0, 0, 0, 0, ControlsManager.eLayoutOptions.Full, base.ItemView.FindViewById(Resource.Id.cellHint_InnerHintLayout));           
            _controlManager.Add(1, 1, 12, 0.42, ControlsManager.eLayoutOptions.Full, base.ItemView.FindViewById(Resource.Id.cellHint_Divider_Top));


            if (_showFullSeparator)
            {
                // In the icon arrangement the container still wraps its content, but its minimum
                // height is held at the 1.5 span.
                _controlManager[Resource.Id.cellHint_Container].SetMinimumHeight(_controlManager.heightBySpan(1.5));
                _controlManager.Add(1.5, 1, 10, 0.01, ControlsManager.eLayoutOptions.Full, base.ItemView.FindViewById(Resource.Id.cellHint_Divider_Middle));               
                _controlManager.Add(3.7, 1.57, 9, 1, ControlsManager.eLayoutOptions.Full, base.ItemView.FindViewById(Resource.Id.cellHint_Header));                
                _controlManager.TextView(Resource.Id.cellHint_Divider_Top).Visibility = ViewStates.Visible;
                _controlManager.Add(1.3, 1.5, 2, 123, 118, base.ItemView.FindViewById(Resource.Id.cellHint_Image));
                // The cast needs the image to sit in a RelativeLayout. Margins of 0.3 grid height
                // and 0.5 grid width are added, and the params are assigned back so the view picks
                // up the change.
                RelativeLayout.LayoutParams imageParams = (RelativeLayout.LayoutParams)_controlManager[Resource.Id.cellHint_Image].LayoutParameters;
                imageParams.TopMargin = _controlManager.heightBySpan(0.3);
                imageParams.LeftMargin = _controlManager.widthBySpan(0.5);
                _controlManager[Resource.Id.cellHint_Image].LayoutParameters = imageParams;
            }
            else
            {
                _controlManager.Add(3.7, 1, 10, 0.01, ControlsManager.eLayoutOptions.Full, base.ItemView.FindViewById(Resource.Id.cellHint_Divider_Middle));               
                _controlManager.Add(3.7, 1.15, 9, 1, ControlsManager.eLayoutOptions.Full, base.ItemView.FindViewById(Resource.Id.cellHint_Header));
                // Gone hides the top divider and frees its space. The image is still registered,
                // at zero size, so assignProperties can look it up.
                _controlManager.TextView(Resource.Id.cellHint_Divider_Top).Visibility = ViewStates.Gone;                
                _controlManager.Add(0, 0, 0, 0, ControlsManager.eLayoutOptions.Full, base.ItemView.FindViewById(Resource.Id.cellHint_Image));
            }

            // In both arrangements the header wraps its height and gets a bottom margin of 0.15
            // grid height.
            _controlManager[Resource.Id.cellHint_Header].LayoutParameters.Height = ViewGroup.LayoutParams.WrapContent;
            RelativeLayout.LayoutParams headerParams = (RelativeLayout.LayoutParams)_controlManager[Resource.Id.cellHint_Header].LayoutParameters;
            headerParams.BottomMargin = _controlManager.heightBySpan(0.15);
            _controlManager[Resource.Id.cellHint_Header].LayoutParameters = headerParams;

        }
        void setFonts()
        {
            Typeface regularFont = Typeface.CreateFromAsset(_parentFragment.Resources.Assets, "font_regular.ttf");            
            // Every registered view is passed to SetFont, including layouts, dividers and the
            // image, so this loop must run after addControls.
            foreach (KeyValuePair<int, View> control in _controlManager.Controls)
            {
                _controlManager.SetFont(control.Value, regularFont);
            }
        }
        void assignProperties()
        {           
            // These lookups run last and use only ids that addControls registers in both
            // arrangements.
            Header = _controlManager.TextView(Resource.Id.cellHint_Header);
            Icon = _controlManager.ImageView(Resource.Id.cellHint_Image);
            Divider = _controlManager.TextView(Resource.Id.cellHint_Divider_Middle);
            CellLayout = _controlManager[Resource.Id.cellHint_Container];                        
        }        
    }
}
