/*
 * Provides a list row whose label offers to expand or collapse a section, with the section and
 * direction given as an eCellViewAllAction. The action is fixed in the data object's constructor
 * and handed to each holder that GetHolder creates. The holder sets its label text, arrow, color
 * and size once, when it is built, and binding never changes them.
 */
using System;
using System.Text;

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
	/// <summary>
	/// Five sections, each with an Expand value and a Collapse value.
	/// </summary>
	public enum eCellViewAllAction
	{
		gaugesExpand,
		gaugesCollapse,
		engineStatesExpand,
		engineStatesCollapse,
		alertsExpand,
		alertsCollapse,
		sitesExpand,
		sitesCollapse,
        unitDetailsExpand,
        unitDetailsCollapse
    }

    public class cellViewAll : AbstractCellData
    {
		private eCellViewAllAction _cellAction;

        public cellViewAll(eCellViewAllAction cellAction)
            : base()
        {
			_cellAction = cellAction;
        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            ItemView = holder.ItemView;
            var cellHolder = holder as cellViewAllHolder;
            // No data is pushed at bind time; the row's look is decided when the holder is
            // created.
            if (cellHolder == null)
                return;
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_view_all, parent, false);
            // The OnClick passed in becomes the holder's listener, together with this row's
            // action.
            return new cellViewAllHolder(itemView, OnClick, gridLayout,_cellAction);
        }

        public override void Dispose()
        {

        }

        //----------------------------------------------------

        private class cellViewAllHolder : AbstractCellHolder
        {
            View _view;
			private eCellViewAllAction _cellAction;

			public cellViewAllHolder(View itemView, Action<int> listener, GridManager gridLayout, eCellViewAllAction cellAction)
                : base(itemView, listener, gridLayout)
            {
                _controlManager = new ControlsManager(gridLayout);
                _view = itemView;
				_cellAction = cellAction;
                addControls();
                setFontsAndColors();
            }

            private void addControls()
            {
				// By default the row is .5 spans tall with the label at row 1. The alerts actions
				// use a .65-span row and move the label down to 1.15, so the label's bottom (1.65)
				// meets the row's bottom.
				double heightRow = .5, locationRow = 1;
				if (_cellAction == eCellViewAllAction.alertsCollapse || _cellAction == eCellViewAllAction.alertsExpand)
				{
					heightRow = .65;
					locationRow = 1.15;
				}

                _controlManager.Add(1, 1, 12, heightRow, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.constraintLayoutBackGround));
				_controlManager.Add(1, locationRow, 12, .5, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.textViewLabelResult), "label");
                // The line runs from 1.49 to 1.5, which is the bottom of a default row.
                _controlManager.Add(1.5, 1.49, 11, .01, ControlsManager.eLayoutOptions.HFIt, _view.FindViewById(Resource.Id.viewLine));
            }

            private void setFontsAndColors()
            {
                _controlManager.SetFont("label", sTypeface.FontRegular);
                var textViewLabelResult = _controlManager.TextView(Resource.Id.textViewLabelResult);

				// Every Collapse action shows the close text with an up arrow; every Expand action
				// shows the open text with a down arrow.
				if (_cellAction == eCellViewAllAction.alertsCollapse ||
                    _cellAction == eCellViewAllAction.gaugesCollapse || 
                    _cellAction == eCellViewAllAction.engineStatesCollapse ||
                    _cellAction == eCellViewAllAction.sitesCollapse ||
                    _cellAction == eCellViewAllAction.unitDetailsCollapse )
				{
					// The arrow is appended to the localized string after two spaces.
					textViewLabelResult.Text = clsApplication.AppContext.GetString(Resource.String.viewAll_cell_close) + "  ▲";
				}
				else
				{
					textViewLabelResult.Text = clsApplication.AppContext.GetString(Resource.String.viewAll_cell_open) + "  ▼";
				}


				// The size is in pixels, taken directly from sTypeface.SizeHeight020.
				textViewLabelResult.SetTextColor(sColor.talnotec_green);
				textViewLabelResult.SetTextSize(Android.Util.ComplexUnitType.Px, sTypeface.SizeHeight020);
            }
        }

    }
}
