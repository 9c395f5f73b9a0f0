/*
 * Lays out and styles a unit header row with a background, a status icon, a title and a label. The
 * constructor registers the controls and then styles them through the tags given at registration.
 * setData runs on each bind, fills the texts and picks the icon from the live unit's status.
 */
using System;

using Android.Support.V7.Widget;
using Android.Views;

using x_Android;
using x_AndroidViews;
using Android.Widget;
using x_commonFENNORIO;

namespace zenroVia
{
    public class cellUnitNameHolder : AbstractCellHolder
    {
        private View _view;
        public override ControlsManager _controlManager { get; set; }
        public cellUnitNameHolder(View itemView, Action<int> listener, GridManager gridLayout) : base(itemView, listener, gridLayout)
        {
            _controlManager = new ControlsManager(gridLayout);
            _view = itemView;
            addControls();
            // Runs after addControls because the fonts are found by the "Title" and "label" tags
            // registered there.
            setFonts();
        }

        private void addControls()
        {
            // The background covers rows 1 to 3.5, which is where the label row (3 plus .5) ends.
            _controlManager.Add(1, 1, 12, 2.5, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.constraintLayoutBackGround));
            _controlManager.Add(7, 2, 1.5, ControlsManager.eLayoutOptions.SquareH, _view.FindViewById(Resource.Id.imageViewIcon));
            _controlManager.Add(2, 2.5, 10, .5, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.textViewTitle),"Title");
            _controlManager.Add(2, 3, 10, .5, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.textViewLabel),"label");
        }

        private void setFonts()
        {
            _controlManager.SetFont("Title", sTypeface.FontBold);
            _controlManager.SetFont("label", sTypeface.FontRegular);

            _controlManager.SetFontSizeByTag("Title", sTypeface.SizeHeight034);
            _controlManager.SetFontSizeByTag("label", sTypeface.SizeHeight020);
        }

        /// <summary>
        /// Reads the shared clsSystem.TransferLive.Live at bind time. The cell therefore shows
        /// whichever unit is current when it binds, not when it was created.
        /// </summary>
        public void setData()
        {

			_controlManager.TextView(Resource.Id.textViewTitle).Text = clsSystem.TransferLive.Live.Name;
			_controlManager.TextView(Resource.Id.textViewLabel).Text = clsSystem.TransferLive.Live.UpdateTime;

            // A status that is not listed keeps the bitmap the icon already shows; on a recycled
            // row, that bitmap comes from an earlier bind.
            switch (clsSystem.TransferLive.Live.Status)
			{
				case eUnitStatus.off:
					_controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_unit_icon_yellow);
					break;

				case eUnitStatus.on:
				// on and stop share the light-green icon.
				case eUnitStatus.stop:

					_controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
					break;

				case eUnitStatus.disconnected:
					_controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_unit_icon_grey);
					break;

				default:
					break;
			}
        }
    }
}
