/*
 * Provides an info row that shows one unit detail: an icon picked by eCellViewAllCollapsedInfo,
 * plus a text label. The data object keeps the kind and the text. GetHolder builds a holder that
 * lays out the row and sets its icon size and bitmap from the kind, and each bind copies the
 * stored text into the holder. SetText replaces the stored text and also writes it to the holder
 * from the most recent bind, so a visible row updates without a rebind.
 */
using System;

using Android.Views;
using Android.Widget;
using Android.Content.Res;
using Android.Support.V7.Widget;
using Android.Graphics;
using Android.Text;

using x_Android;
using x_AndroidViews;
using x_commonFENNORIO;
using Xamarin.Essentials;

namespace zenroVia
{
    public class cellViewAllCollapsed : AbstractCellData
    {
        /// <summary>
        /// Each value selects an icon bitmap in the holder, and every value except panelName also
        /// has its own icon size.
        /// </summary>
        public enum eCellViewAllCollapsedInfo
        {
            model,
            plateNumber,
            description,
            remarks,
            working_mode,
            engingHours,
            coolant_temperature,
            gsmSingalQality,
            gpsSetellites,
            frequency,
            phase_voltage,
            phase_current,
            panelName
        }

        private eCellViewAllCollapsedInfo _cellType;
        string _labelResult;
        /// <summary>
        /// Set on every bind. It is null before the first bind, or when the last bound holder was
        /// another type; in either case SetText only stores the text.
        /// </summary>
        cellViewAllCollapsedHolder _cellHolder;

        public cellViewAllCollapsed(eCellViewAllCollapsedInfo cellType, string labelResult)
            : base()
        {
            _cellType = cellType;
            _labelResult = labelResult;
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            ItemView = holder.ItemView;
            _cellHolder = holder as cellViewAllCollapsedHolder;
            if (_cellHolder == null)
                return;

            // Binding a recycled holder replaces whatever text the previous row left in it.
            _cellHolder?.SetLabel(_labelResult);
        }

        /// <summary>
        /// Updates the visible holder and keeps the text for a later rebind.
        /// </summary>
        public void SetText(string label)
        {
            // Storing the text first keeps it for the next bind, even when no holder is attached.
            _labelResult = label;
            _cellHolder?.SetLabel(label);
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_view_all_collapsed, parent, false);
            // The kind is passed at creation, so the icon size and bitmap are fixed for the
            // holder's lifetime; only the label changes on bind.
            return new cellViewAllCollapsedHolder(itemView, OnClick, gridLayout, _cellType);
        }

        public override void Dispose()
        {

        }

        //----------------------------------------

        private class cellViewAllCollapsedHolder : AbstractCellHolder
        {
            View _view;
            /// <summary>
            /// The kind chosen at creation, which addControls reads to pick the icon size and
            /// bitmap.
            /// </summary>
            eCellViewAllCollapsedInfo _cellType;

            public cellViewAllCollapsedHolder(View itemView, Action<int> listener, GridManager gridLayout, eCellViewAllCollapsedInfo cellType) : base(itemView, listener, gridLayout)
            {
                _controlManager = new ControlsManager(gridLayout);
                _view = itemView;
                _cellType = cellType;
                addControls();
                // setFontsAndColors needs the controls and the "label" tag that addControls
                // registers, so this order is required.
                setFontsAndColors();
            }

            public void SetLabel(string label)
            {
                // Looks the text view up through the control manager on each call rather than
                // caching it.
                _controlManager.TextView(Resource.Id.textViewLabel).Text = label;
            }

            private void addControls()
            {
                // The row covers rows 1 to 1.7, and the three pieces below stack to fill it
                // exactly. The top line runs from 1 to 1.015, the white area to 1.69 (1.015 plus
                // .675), and the bottom line to 1.7.
                _controlManager.Add(1, 1, 12, .7, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.constraintLayoutBackGround));
                // The lines and the white area start at 1.5 and are 11 wide, ending at 12.5. That
                // leaves .5 inside each side of the background, which runs from 1 to 13.
                _controlManager.Add(1.5, 1, 11, .015, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.viewLineTop));
                _controlManager.Add(1.5, 1.015, 11, .675, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.constraintLayoutLabelWhite));
                // The label starts at 2.5, just past the icon at x 2, whose width is at most .5,
                // and it takes the full .7 row height.
                _controlManager.Add(2.5, 1, 11, .7, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.textViewLabel), "label");
                _controlManager.Add(1.5, 1.69, 11, .01, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.viewLineBottom));

                // imageW and imageH are passed as the last two arguments of the five-value Add, the
                // same form used for the cell icon in cellMapHolder. imgWidth is in grid spans and
                // defaults to .5.
                double imageW, imageH;
                double imgWidth = .5;
                // Every branch must assign imageW and imageH, because C# requires both to be
                // definitely assigned before the Add call.
                switch (_cellType)
                {
                    case eCellViewAllCollapsedInfo.model:
                        imageW = 27;
                        imageH = 29;
                        // model is the only kind with a .25 width.
                        imgWidth = .25;
                        break;

                    case eCellViewAllCollapsedInfo.plateNumber:
                        // The values 27 and 26, which most kinds share, are passed unchanged as
                        // the last two arguments of the Add call.
                        imageW = 27;
                        imageH = 26;
                        break;

                    case eCellViewAllCollapsedInfo.description:
                        imageW = 27;
                        imageH = 26;
                        break;

                    case eCellViewAllCollapsedInfo.remarks:
                        imageW = 27;
                        imageH = 26;
                        break;

                    case eCellViewAllCollapsedInfo.working_mode:
                        imageW = 27;
                        imageH = 28;
                        // working_mode, coolant_temperature and both phase kinds use a width of
                        // .3; the others keep .5.
                        imgWidth = .3;
                        break;

                    case eCellViewAllCollapsedInfo.engingHours:
                        imageW = 27;
                        imageH = 26;
                        break;

                    case eCellViewAllCollapsedInfo.coolant_temperature:
                        imageW = 15;
                        imageH = 27;
                        imgWidth = .3;
                        break;

                    case eCellViewAllCollapsedInfo.gsmSingalQality:
                        imageW = 27;
                        imageH = 26;
                        break;

                    case eCellViewAllCollapsedInfo.gpsSetellites:
                        imageW = 27;
                        imageH = 27;
                        break;

                    case eCellViewAllCollapsedInfo.frequency:
                        imageW = 27;
                        imageH = 25;
                        break;

                    case eCellViewAllCollapsedInfo.phase_voltage:
                        imageW = 20;
                        imageH = 27;
                        imgWidth = .3;
                        break;

                    case eCellViewAllCollapsedInfo.phase_current:
                        imageW = 20;
                        imageH = 27;
                        imgWidth = .3;
                        break;

                    // panelName has no case of its own, so it lands here with 1 and 1 and keeps
                    // the .5 default width.
                    default:
                        imageW = 1;
                        imageH = 1;
                        break;
                }


                // The icon sits at x 2, y 1.35, inside the white area that runs from 1.015 to
                // 1.69.
                _controlManager.Add(2, 1.35, imgWidth, imageW, imageH, _view.FindViewById(Resource.Id.imageViewIcon));

				// Every enum value, panelName included, has a bitmap here; only a value outside
				// the enum reaches the default, and it sets none.
				switch (_cellType)
                {
                    case eCellViewAllCollapsedInfo.model:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_model);
                        break;

                    case eCellViewAllCollapsedInfo.plateNumber:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_plate_number);
                        break;

                    case eCellViewAllCollapsedInfo.description:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_description);
                        break;

                    case eCellViewAllCollapsedInfo.remarks:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_remarks);
                        break;

                    case eCellViewAllCollapsedInfo.working_mode:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_working_mode);
                        break;

                    case eCellViewAllCollapsedInfo.engingHours:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_engine_hours);
                        break;

                    case eCellViewAllCollapsedInfo.coolant_temperature:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_coolant_temperature);
                        break;

                    case eCellViewAllCollapsedInfo.gsmSingalQality:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_signal);
                        break;

                    case eCellViewAllCollapsedInfo.gpsSetellites:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_gps);
                        break;

                    case eCellViewAllCollapsedInfo.frequency:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_frequency);
                        break;

                    case eCellViewAllCollapsedInfo.phase_voltage:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_phase_voltage);
                        break;

                    case eCellViewAllCollapsedInfo.phase_current:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_live_view_all_phase_current);
                        break;

                    case eCellViewAllCollapsedInfo.panelName:
                        _controlManager.ImageView(Resource.Id.imageViewIcon).SetImageBitmap(sBitmap.img_cell_live_generator_control_panel);
                        break;

                    default:
                        break;
                }
            }

            private void setFontsAndColors()
            {
                _controlManager.SetFont("label", sTypeface.FontRegular);
                // The text size is in pixels, taken from sTypeface.SizeHeight030.
                _controlManager.TextView(Resource.Id.textViewLabel).SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight030);

                // White fills the label area and both lines; the outer background is not recolored
                // here.
                _controlManager[Resource.Id.constraintLayoutLabelWhite].SetBackgroundColor(sColor.my_white);
                _controlManager[Resource.Id.viewLineTop].SetBackgroundColor(sColor.my_white);
                _controlManager[Resource.Id.viewLineBottom].SetBackgroundColor(sColor.my_white);
            }
        }
    }
}
